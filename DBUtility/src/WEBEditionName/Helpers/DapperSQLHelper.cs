/*
 * Runs sql on a connection with the given CommandType and no parameters, and returns either a
 * DataTable or a single value.
 */
using System.Data;

namespace DBUtility.WEBEditionName
{
    internal static class DapperSQLHelper
    {
        public static DataTable ExecuteDataTable(string connection, CommandType type, string sql)
        {
            return Ado.Set(connection, sql, null, type).ToDataTable();
        }

        public static object ExecuteScalar(string connection, CommandType type, string sql)
        {
            return Ado.Value(connection, sql, null, type);
        }
    }
}
