namespace DBUtility
{
    /// <summary>The connections of the suggested-sales (entry code, stock) queries.</summary>
    internal static class Connection
    {
        /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
        public static string GetConStr(string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }
    }
}
