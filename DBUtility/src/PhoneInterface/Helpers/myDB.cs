namespace DBUtility.PhoneInterface
{
    /// <summary>Contexts of the DraleRa0 edition's shop settings.</summary>
    internal static class myDB
    {
        /// <summary>A context on the account set <paramref name="dbName"/> with a transaction begun (rolled back on disposal unless committed).</summary>
        public static DbContext CreateTransaction(string dbName)
        {
            DbContext db = DbContext.Create(dbName);
            db.BeginTransaction();
            return db;
        }
    }
}
