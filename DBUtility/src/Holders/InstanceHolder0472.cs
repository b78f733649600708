using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder0472
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_CusPtypeAlarmSettingCYH(dbName, xw);
    }
}
