using System.Data.SQLite;

namespace DBUtility.WEBEditionName
{
    internal static class DBHelperSQLiteExtensions
    {
        /// <summary>Every result set of sql with its parameters on the helper's SQLite connection (ERPA8Top_98_3's POS reports).</summary>
        public static DataTableSet GetDataTable(this DBHelperSQLite helper, string sql, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection conn = Ado.Lite(helper.Connection))
                return Ado.DataSet(conn, sql, parameters);
        }
    }
}
