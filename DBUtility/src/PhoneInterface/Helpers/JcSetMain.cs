namespace DBUtility.PhoneInterface
{
    /// <summary>The connection of the 12.0 edition's customer balance reports.</summary>
    internal static class JcSetMain
    {
        /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
        public static string getJCConn(string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }
    }
}
