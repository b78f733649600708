using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class Sentinel1253
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_SysdataCYH(dbName, xw);
    }
}
