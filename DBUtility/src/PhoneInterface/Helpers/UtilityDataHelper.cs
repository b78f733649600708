namespace DBUtility.PhoneInterface
{
    /// <summary>The connection of an account set's local data (the user list of the web console).</summary>
    internal static class UtilityDataHelper
    {
        /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
        public static string GetLocalConnectString(string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }
    }
}
