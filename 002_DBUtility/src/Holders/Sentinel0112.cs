using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class Sentinel0112
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_CustomerUnionTypeCYH(dbName, xw);
    }
}
