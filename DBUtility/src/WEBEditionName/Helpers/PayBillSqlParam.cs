using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Parameters and empty results of WebEditionQueryProvider's carload bill lookups.</summary>
    internal static class PayBillSqlParam
    {
        public static SqlParameter SetCarLoadBillParam(string billID) { return new SqlParameter("@BillID", billID ?? ""); }

        /// <summary>The (empty) carload bill table handed back when the bill id is not a GUID; no query runs.</summary>
        public static DataTable GetEmpCarLoadBill() { return new DataTable(); }
    }
}
