namespace DBUtility.PhoneInterface
{
    /// <summary>Contexts of the ERP A8 edition's collection and sign-in jobs, marked with their connection type.</summary>
    internal static class DBMaper
    {
        /// <summary>The connection type of a SQL Server context.</summary>
        public const int CONN_TYPE_SQLSERVER = 1;

        /// <summary>A context on the account set <paramref name="dbName"/> (SQL Server).</summary>
        public static DbContext Db(string dbName)
        {
            DbContext db = DbContext.Create(dbName);
            db.ContextType = CONN_TYPE_SQLSERVER;
            return db;
        }
    }
}
