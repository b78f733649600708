namespace DBUtility.PhoneInterface
{
    /// <summary>The connection of the pigeon-club tables.</summary>
    internal static class Dao
    {
        /// <summary>The connection string of the account set <paramref name="dbName"/>.</summary>
        public static string GetConnectionString(string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }
    }
}
