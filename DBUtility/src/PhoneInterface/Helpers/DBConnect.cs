namespace DBUtility.PhoneInterface
{
    /// <summary>The connection of the user, unit and image tables of an account set.</summary>
    internal static class DBConnect
    {
        /// <summary>
        /// The connection string of the account set <paramref name="dbName"/>, which holds the
        /// table <paramref name="targetTable"/> the caller reads.
        /// </summary>
        public static string GetConnectionStringByTargetDBName(string targetTable, string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }
    }
}
