using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Queries of the ERP A8 edition's member (VIP) data on a merchant's database.</summary>
    internal static class DataControlPhoneInterfaceDBUtility
    {
        /// <summary>The rows of <paramref name="sql"/> on the merchant's database <paramref name="merchantDb"/>.</summary>
        public static DataTable GetDataSet(BasePhoneInterface phone, string sql, string merchantDb)
        {
            return Ado.Set(merchantDb, sql);
        }
    }
}
