using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SingletonHolder1482
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_MoneyAuditSetCYH(dbName, xw);
    }
}
