using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InternalSelfHolder102
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_CusVisitReasonCYH(dbName, xw);
    }
}
