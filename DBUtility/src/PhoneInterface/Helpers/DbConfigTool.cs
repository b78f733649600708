namespace DBUtility.PhoneInterface
{
    /// <summary>The connection settings of an account set by its ID.</summary>
    internal static class DbConfigTool
    {
        /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
        public static string BuildDbConfigByID(string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }
    }
}
