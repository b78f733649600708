using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace Holders
{
    public static class InstanceHolder072
    {
        public static DataSet Query(DbHelperSQL helper, string sql, SqlParameter[] parameters) => helper.Query(sql, parameters);

        public static DataSet Execute(DbHelperSQL helper, string sql, SqlParameter[] parameters) => helper.Query(sql, parameters);

        public static DataSet Select(DbHelperSQL helper, string sql, SqlParameter[] parameters) => helper.Query(sql, parameters);

        public static DataSet ExecuteTable(DbHelperSQL helper, string sql, SqlParameter[] parameters) => helper.Query(sql, parameters);

        public static DataSet RunProcedure(DbHelperSQL helper, string sql, SqlParameter[] parameters) => helper.Query(sql, parameters);
    }
}
