using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InternalHolder036
    {
        public static DataTable Create(string dbName, string loginId, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_ATypeRightCYH(dbName, xw, loginId);
    }
}
