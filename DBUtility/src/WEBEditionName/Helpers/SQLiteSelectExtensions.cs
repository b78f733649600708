using System.Data;
using System.Data.SQLite;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// StrUtils.Conn(...).Select(sql) in the web editions: the rows as a table (Holders.StrUtils),
    /// found here before DBUtility.DapperExtensions.Select, which reads IDbConnection rows as
    /// hash objects.
    /// </summary>
    internal static class SQLiteSelectExtensions
    {
        public static DataTable Select(this SQLiteConnection conn, string sql)
        {
            return Holders.StrUtils.Select(conn, sql);
        }
    }
}
