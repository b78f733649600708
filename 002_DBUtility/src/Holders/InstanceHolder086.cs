using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder086
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_userkaoqindateCYH(dbName, xw);
    }
}
