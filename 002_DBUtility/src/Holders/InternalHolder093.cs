using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InternalHolder093
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_ModuleHideConfigMainCYH(dbName, xw);
    }
}
