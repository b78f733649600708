using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SourceTableLoaderM
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_BtypeLodeCYH(dbName, xw);
    }
}
