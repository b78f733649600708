namespace DBUtility.PhoneInterface
{
    /// <summary>The connections of the sales-report queries (DBConnectionString under another spelling).</summary>
    internal class DbConnectionString
    {
        private static readonly DbConnectionString instance = new DbConnectionString();

        public static DbConnectionString CreateInstance()
        {
            return instance;
        }

        /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
        public string GetConnectionString(string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }
    }
}
