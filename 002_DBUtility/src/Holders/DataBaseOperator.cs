using System.Data;
using DBUtility;

namespace Holders
{
    public static class DataBaseOperator
    {
        public static DataSet ExecuteDataSet(string connectionString, string sql) => DbHelperSQL.Query(connectionString, sql);
    }
}
