namespace DBUtility.PhoneInterface
{
    /// <summary>The connections of the ERP A8 edition's order reports.</summary>
    internal class OMsSql
    {
        public static OMsSql Connect()
        {
            return new OMsSql();
        }

        /// <summary>The connection string of the company database <paramref name="companyCode"/>.</summary>
        public string GetConnection(string companyCode)
        {
            return DbConnectionProvider.Resolve(companyCode);
        }
    }
}
