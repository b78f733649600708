/*
 * Gives IxreDex_12_0's type jobs a nested App.Commons.Common path to the shared Ado helpers and
 * PinYin. Each method forwards its arguments and adds only the null parameter list and, for
 * queries, the DataTable conversion.
 */
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>IxreDex_12_0's type jobs (App.Commons.Common).</summary>
    internal static class App
    {
        internal static class Commons
        {
            internal static class Common
            {
                /// <summary>
                /// Passes null as the parameter list, so the SQL text must hold every value itself.
                /// The CommandType says how Ado treats the text, for example as a stored procedure
                /// name.
                /// </summary>
                public static DataTable GetDataTable(object connection, string sql, CommandType type)
                {
                    return Ado.Set(connection, sql, null, type).ToDataTable();
                }

                public static int ExecuteNonQuery(object connection, string sql, CommandType type)
                {
                    return Ado.Exec(connection, sql, null, type);
                }

                /// <summary>The pinyin initials of the name.</summary>
                public static string GetSpellCode(string name)
                {
                    return PinYin.GetSpellCode(name);
                }
            }
        }
    }
}
