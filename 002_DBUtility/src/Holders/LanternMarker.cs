using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class LanternMarker
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_BTypeLevelCYH(dbName, xw);
    }
}
