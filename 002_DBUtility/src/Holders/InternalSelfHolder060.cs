using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InternalSelfHolder060
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_CustomerSetTypeCYH(dbName, xw);
    }
}
