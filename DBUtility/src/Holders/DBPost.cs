using System.Data;
using DBUtility;

namespace Holders
{
    /// <summary>Runs SQL on the connection string that DBHelper.GetConnection gives.</summary>
    public static class DBPost
    {
        public static DataSet Query(string connectionString, string sql) => DbHelperSQL.Query(connectionString, sql);

        public static int ExecuteNonQuery(string connectionString, string sql) => DbHelperSQL.ExecuteSql(connectionString, sql);

        public static object ExecuteScalar(string connectionString, string sql) => DbHelperSQL.GetSingle(connectionString, sql);
    }
}
