/*
 * Thin wrappers that pass a connection and SQL text to Ado: a query comes back as one DataTable,
 * and a statement returns Ado.Exec's int.
 */
using System.Data;

namespace DBUtility.WEBEditionName
{
    internal static class SQLServerHelper
    {
        public static DataTable QueryDataTable(string connection, string sql)
        {
            return Ado.Set(connection, sql).ToDataTable();
        }

        public static int ExecuteSql(string connection, string sql)
        {
            return Ado.Exec(connection, sql);
        }
    }
}
