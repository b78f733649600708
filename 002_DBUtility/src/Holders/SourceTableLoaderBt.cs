using System.Data;
using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SourceTableLoaderBt
    {
        public static DataTable Create(string dbName, string xw) => UpdateRalmevelCYDatabase.SqliteBelrator_DailyStyleCYH(dbName, xw);
    }
}
