using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>DBUtility.SQLiteHelper as callers name it in this namespace (the same members).</summary>
    public class SQLiteHelper : DBUtility.SQLiteHelper
    {
        /// <summary>Copies dt into the SQLite table (see SqliteExcute); grid is the column layout of the caller's view.</summary>
        public static bool SQLiteControlInsert(DataTable dt, string table, string conn, object grid)
        {
            return SqliteExcute(dt, table, conn);
        }
    }
}
