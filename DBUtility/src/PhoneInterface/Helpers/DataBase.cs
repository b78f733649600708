namespace DBUtility.PhoneInterface
{
    /// <summary>Contexts of the dispatch settlement queries and the connection of the push-message logins.</summary>
    internal class DataBase
    {
        internal static class fun
        {
            /// <summary>The connection string the logins of the account set <paramref name="dbName"/> are read on.</summary>
            public static string login_read(string dbName)
            {
                return DbConnectionProvider.Resolve(dbName);
            }
        }

        /// <summary>A context on the account set <paramref name="companyCode"/> with a transaction begun.</summary>
        public DbContext BegionTransaction(string companyCode)
        {
            DbContext db = DbContext.Create(companyCode);
            db.BeginTransaction();
            return db;
        }
    }
}
