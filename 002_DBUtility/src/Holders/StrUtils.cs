using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace Holders
{
    /// <summary>A connection from a connection string, with one-shot query helpers (each call opens and closes it).</summary>
    public static class StrUtils
    {
        public static StringBuilder SB() => new StringBuilder();

        public static SqlConnection Conn(string connectionString) => new SqlConnection(connectionString);

        public static DataTable Select(this SqlConnection conn, string sql)
        {
            using (conn)
            using (var adapter = new SqlDataAdapter(sql, conn))
            {
                var table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        public static string SelectValue(this SqlConnection conn, string sql, int column)
        {
            DataTable table = conn.Select(sql);
            return table.Rows.Count > 0 ? Convert.ToString(table.Rows[0][column]) : null;
        }

        public static int RunSql(this SqlConnection conn, string sql)
        {
            using (conn)
            using (var cmd = new SqlCommand(sql, conn))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
