using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class Sentinel8
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_PriceTypeCYH(dbName, xw);
    }
}
