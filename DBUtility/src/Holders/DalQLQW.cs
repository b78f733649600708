using System.Data;
using DBUtility;

namespace Holders
{
    /// <summary>Runs SQL on the connection string that SQLConn.GetConn gives.</summary>
    public static class DalQLQW
    {
        public static DataSet QueryEditionDataSet(string connectionString, string sql) => DbHelperSQL.Query(connectionString, sql);

        public static int DoEditionDB(string connectionString, string sql) => DbHelperSQL.ExecuteSql(connectionString, sql);

        public static object ExecuteEditionScalar(string connectionString, string sql) => DbHelperSQL.GetSingle(connectionString, sql);
    }
}
