using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SourceTableLoaderBa
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_BTypeImageTypeCYH(dbName, xw);
    }
}
