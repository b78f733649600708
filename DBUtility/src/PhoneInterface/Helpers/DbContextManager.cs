namespace DBUtility.PhoneInterface
{
    /// <summary>Contexts of the ERP A8 edition's table lists.</summary>
    internal class DbContextManager
    {
        private static readonly DbContextManager instance = new DbContextManager();

        public static DbContextManager GetInstance()
        {
            return instance;
        }

        /// <summary>A context on the account set <paramref name="dbName"/>.</summary>
        public DbContext GetDBContext(string dbName)
        {
            return DbContext.Create(dbName);
        }
    }
}
