using System.Data;
using DBUtility;

namespace Singletons
{
    public static class SingletonHolder04311
    {
        public static DataSet Call(DbHelperSQL helper, string sql) => helper.ExecuteDataSet(sql);
        public static DataSet Execute(DbHelperSQL helper, string sql) => helper.ExecuteDataSet(sql);
        public static DataSet CreateDataTable(DbHelperSQL helper, string sql) => helper.ExecuteDataSet(sql);
    }
}
