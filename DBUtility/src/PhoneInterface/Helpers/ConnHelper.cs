namespace DBUtility.PhoneInterface
{
    /// <summary>Contexts of the ERP A8 edition's base-info updates.</summary>
    internal static class ConnHelper
    {
        /// <summary>A context on the account set <paramref name="dbName"/>.</summary>
        public static DbContext GetDbContext(string dbName)
        {
            return DbContext.Create(dbName);
        }
    }
}
