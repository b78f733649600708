using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>
    /// Instance forms of DbHelperSQL whose parameter lists equal a static form's (C# picks these
    /// for an instance receiver and the static ones for the type name).
    /// </summary>
    public static class DbHelperSQLExtensions
    {
        public static DataTableSet Query(this DbHelperSQL helper, string sql, params SqlParameter[] cmdParms)
        {
            return DbHelperSQL.Query(helper.Connection, sql, cmdParms);
        }

        public static int ExecuteSql(this DbHelperSQL helper, string sql, params SqlParameter[] cmdParms)
        {
            return DbHelperSQL.ExecuteSql(helper.Connection, sql, cmdParms);
        }

        public static object GetSingle(this DbHelperSQL helper, string sql, params SqlParameter[] cmdParms)
        {
            return DbHelperSQL.GetSingle(helper.Connection, sql, cmdParms);
        }

        public static DbHelperSQL GetHelper(this DbHelperSQL helper, string dbName)
        {
            return new DbHelperSQL(helper.Connection, dbName);
        }

        public static DataTable ExecuteDataTable(this DbHelperSQL helper, string sql)
        {
            return DbHelperSQL.Query(helper.Connection, sql);
        }
    }
}
