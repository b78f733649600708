namespace DBUtility.PhoneInterface
{
    /// <summary>The connections of the ERP V1 edition's member and stock reports.</summary>
    internal static class DBConnectionString
    {
        /// <summary>The server connection of the account sets (the default connection; a context takes the company as its database).</summary>
        public static string Default
        {
            get { return DbConnectionProvider.DefaultConnection; }
        }

        /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
        public static string GetConnectionString(string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }
    }
}
