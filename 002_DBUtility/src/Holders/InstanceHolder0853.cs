using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder0853
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_MemoTypeCYH(dbName, xw);
    }
}
