using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InternalHolder107
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_ModuleHideConfigDetailCYH(dbName, xw);
    }
}
