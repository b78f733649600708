using System.Data;
using DBUtility;

namespace Holders
{
    public static class DataSetQuery
    {
        public static DataSet Select2(DbHelperSQL helper, string sql) => helper.Query(sql);
    }
}
