namespace DBUtility.PhoneInterface
{
    /// <summary>Contexts of the ERP V3 edition's credit and order queries: each one is handed back (closed) after use.</summary>
    internal class DbContextBLL
    {
        public static readonly DbContextBLL Instance = new DbContextBLL();

        /// <summary>A context on the account set <paramref name="dbName"/>.</summary>
        public DbContext DbContextHelper(string dbName)
        {
            return DbContext.Create(dbName);
        }

        /// <summary>Hands a context back: it is closed and released.</summary>
        public static void ReturnDbContext(DbContext db)
        {
            DbContext.Destroy(db);
        }
    }
}
