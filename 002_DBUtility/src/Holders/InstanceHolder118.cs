using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder118
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_MoneyTypeCYH(dbName, xw);
    }
}
