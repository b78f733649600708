using System.Data;
using DBUtility;
using DBUtility.WEBEditionName;

namespace Holders
{
    public static class DBUtilityG
    {
        public static string GetConnectionString(string dbName) => PubConstant.GetConnectionString(dbName);

        public static DataTable ExecuteTable(string connectionString, string sql) => DbHelperSQL.Query(connectionString, sql).Tables[0];

        public static int ExecuteNonQuery(string connectionString, string sql) => DbHelperSQL.ExecuteSql(connectionString, sql);

        public static DataTable Get2Table(BaseWEBEditionName owner, string type, string dbName) => owner.GetMaxBIllcode(type, dbName);
    }
}
