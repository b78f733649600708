using System.Data;

namespace DBUtility
{
    /// <summary>SQLite helper on one settable connection (the configuration tool's database).</summary>
    public class DbHelperSQLite
    {
        public static string connectionString = SQLiteHelper.GetConnectionString("ERPServer");

        public static int ExecuteSql(string sql) { return SQLiteHelper.ExecuteNonQuery(connectionString, sql); }

        public static DataTableSet Query(string sql) { return SQLiteHelper.ExecuteDataset(connectionString, sql); }

        public static object GetSingle(string sql) { return SQLiteHelper.ExecuteScalar(connectionString, sql); }
    }
}
