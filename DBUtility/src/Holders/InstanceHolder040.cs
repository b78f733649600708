using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder040
    {
        public static DataTable Create(string dbName, string xw, string loginId) => UpdateRalmevelCYDatabase.SqliteBelrator_DTypeRightCYH(dbName, xw, loginId);
    }
}
