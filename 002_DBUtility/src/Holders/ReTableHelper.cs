using DBUtility;
using System.Data;

namespace Holders
{
    public static class ReTableHelper
    {
        public static DataSet Query(string connectionString, string sql) => DbHelperSQL.Query(connectionString, sql);
        public static int ExecuteSql(string connectionString, string sql) => DbHelperSQL.ExecuteSql(connectionString, sql);
    }
}
