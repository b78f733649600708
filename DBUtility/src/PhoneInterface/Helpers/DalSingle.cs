namespace DBUtility.PhoneInterface
{
    /// <summary>Opens the contexts of the single-server editions.</summary>
    internal static class DalSingle
    {
        /// <summary>A context on the account set <paramref name="dbName"/>'s database of that kind.</summary>
        public static DbContext GetDbContextByDbName(ConfigDbType type, string dbName)
        {
            return DbFactory.CreateDbContext(DbFactory.ConnectionString, dbName);
        }
    }
}
