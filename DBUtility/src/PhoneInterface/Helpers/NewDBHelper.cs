namespace DBUtility.PhoneInterface
{
    /// <summary>Contexts of the ERP A8 edition's member-card queries.</summary>
    internal class NewDBHelper
    {
        /// <summary>A context on the merchant's database <paramref name="merchantDb"/>.</summary>
        public DbContext GetDbContext(string merchantDb)
        {
            return DbContext.Create(merchantDb);
        }
    }
}
