namespace DBUtility.PhoneInterface
{
    /// <summary>The read connection of the 12.0 edition's customer (BkClient) reports.</summary>
    internal static class jcsqlpub
    {
        /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
        public static string getReadConn(string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }
    }
}
