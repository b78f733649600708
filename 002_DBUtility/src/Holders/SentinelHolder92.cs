using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SentinelHolder92
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_CusPtypeAlarmSetting_listCYH(dbName, xw);
    }
}
