namespace DBUtility.PhoneInterface
{
    /// <summary>The connection of the notice and bill-list queries.</summary>
    internal static class DBContext
    {
        /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
        public static string GetConnStr(string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }
    }
}
