using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class Sentinel0122
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_UserKaoQinAuditTypeCYH(dbName, xw);
    }
}
