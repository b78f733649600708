namespace DBUtility.WEBEditionName
{
    /// <summary>The databases the customer-app picture jobs connect to.</summary>
    internal enum EntConnectKeys
    {
        /// <summary>The account set itself.</summary>
        Ent
    }

    internal static class EntConnectionFactory
    {
        /// <summary>A context on the account set.</summary>
        public static DbContext _instance(EntConnectKeys key, string DBName)
        {
            return DbContext.Create(DBName);
        }
    }
}
