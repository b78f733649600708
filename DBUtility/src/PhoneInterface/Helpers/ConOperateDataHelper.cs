namespace DBUtility.PhoneInterface
{
    /// <summary>Contexts of the statement (shopping list) jobs.</summary>
    internal static class ConOperateDataHelper
    {
        /// <summary>A context on <paramref name="dbName"/>, reached through the base database's connection <paramref name="baseDb"/> (see DbContext(connection, context)).</summary>
        public static DbContext OpenDbContext(object baseDb, string dbName)
        {
            return new DbContext(baseDb, dbName);
        }
    }
}
