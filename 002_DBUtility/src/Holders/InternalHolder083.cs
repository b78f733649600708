using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InternalHolder083
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_UnitsCYH(dbName, xw);
    }
}
