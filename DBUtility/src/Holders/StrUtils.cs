using System;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace Holders
{
    /// <summary>
    /// A connection to an account set's SQLite database (the sibling code in IxreDex_12_0.UploadImagesByCustomer.cs runs
    /// the same SQL through SqliteHelper), with one-shot query helpers: each call opens and closes it.
    /// </summary>
    public static class StrUtils
    {
        public static StringBuilder SB() => new StringBuilder();

        public static SQLiteConnection Conn(string connectionString) => new SQLiteConnection(connectionString);

        public static DataTable Select(this SQLiteConnection conn, string sql)
        {
            using (conn)
            using (var adapter = new SQLiteDataAdapter(sql, conn))
            {
                var table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        public static string SelectValue(this SQLiteConnection conn, string sql, int column)
        {
            DataTable table = conn.Select(sql);
            return table.Rows.Count > 0 ? Convert.ToString(table.Rows[0][column]) : null;
        }

        public static int RunSql(this SQLiteConnection conn, string sql)
        {
            using (conn)
            using (var cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
