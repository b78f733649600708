using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class Holder055
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_UserKaoQinAuditSetCYH(dbName, xw);
    }
}
