/*
 * Resolves an account-set name to a connection, then runs SQL on that connection through Ado, so
 * GetConnection's result feeds the other two methods.
 */
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    internal static class SqlHelperName
    {
        public static string GetConnection(string DBName)
        {
            return DbConnectionProvider.Resolve(DBName);
        }

        public static int ExecuteNonQuery(string connection, CommandType type, string sql, params SqlParameter[] parameters)
        {
            return Ado.Exec(connection, sql, parameters, type);
        }

        /// <summary>
        /// Returns Ado's DataTableSet as is, without flattening it to one DataTable.
        /// </summary>
        public static DataTableSet ExecuteQuery(string connection, CommandType type, string sql, params SqlParameter[] parameters)
        {
            return Ado.Set(connection, sql, parameters, type);
        }
    }
}
