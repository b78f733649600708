namespace DBUtility.PhoneInterface
{
    /// <summary>Contexts of the report jobs.</summary>
    internal static class bllDbContext
    {
        /// <summary>A context on the account set <paramref name="dbName"/>.</summary>
        public static DbContext InitializeDbContext(string dbName)
        {
            return DbContext.Create(dbName);
        }
    }
}
