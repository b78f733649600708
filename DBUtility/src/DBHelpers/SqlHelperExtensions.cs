/*
 * Extension methods that give SqlHelper instances the query, scalar and non-query calls. Each one
 * runs its SQL on the helper's Connection through Ado and passes the parameters on as given, so
 * the helper supplies nothing but that connection.
 */
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>Instance forms of SqlHelper whose parameter lists equal a static form's.</summary>
    public static class SqlHelperExtensions
    {
        public static DataTable ExecuteDataTable(this SqlHelper helper, string sql)
        {
            return Ado.Set(helper.Connection, sql);
        }

        /// <summary>The connection string of dbName.</summary>
        public static string GetConnection(this SqlHelper helper, string dbName)
        {
            // The helper is not read here; the string comes from the static
            // SqlHelper.GetConnectionString for dbName.
            return SqlHelper.GetConnectionString(dbName);
        }

        public static int ExecuteSql(this SqlHelper helper, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Exec(helper.Connection, sql, cmdParms);
        }

        public static object GetSingle(this SqlHelper helper, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Value(helper.Connection, sql, cmdParms);
        }

        public static DataTableSet Query(this SqlHelper helper, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Set(helper.Connection, sql, cmdParms);
        }

        public static int ExecuteNonQuery(this SqlHelper helper, string sql, params SqlParameter[] cmdParms)
        {
            // ExecuteSql and ExecuteNonQuery make the same call to Ado.Exec.
            return Ado.Exec(helper.Connection, sql, cmdParms);
        }
    }
}
