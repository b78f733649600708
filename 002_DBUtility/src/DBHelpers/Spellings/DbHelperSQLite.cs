using System.Data;
using System.Data.SQLite;

namespace DBUtility
{
    /// <summary>SQLite helper on one settable connection (the configuration tool's database).</summary>
    public class DbHelperSQLite
    {
        public static string connectionString = SQLiteHelper.GetConnectionString("ERPServer");

        public static int ExecuteSql(string sql, params SQLiteParameter[] p) { return SQLiteHelper.ExecuteNonQuery(connectionString, sql, p); }

        public static DataTableSet Query(string sql, params SQLiteParameter[] p) { return SQLiteHelper.ExecuteDataset(connectionString, sql, p); }

        public static object GetSingle(string sql, params SQLiteParameter[] p) { return SQLiteHelper.ExecuteScalar(connectionString, sql, p); }
    }
}
