/*
 * Runs a SQL text on a connection string through Ado and returns one value, a table, or an
 * affected-row count.
 */
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>PunchListQuery's customer-visit SQL runner (User.Common).</summary>
    internal static class User
    {
        internal static class Common
        {
            public static object Query(string connection, string sql)
            {
                return Ado.Value(connection, sql);
            }

            public static DataTable QueryTable(string connection, string sql)
            {
                // The result of Ado.Set is turned into a single DataTable by ToDataTable.
                return Ado.Set(connection, sql).ToDataTable();
            }

            public static int ExecuteNonQuery(string connection, string sql)
            {
                return Ado.Exec(connection, sql);
            }
        }
    }
}
