namespace DBUtility
{
    /// <summary>SQLiteHelper under another name; OpenConnection gives a database's connection string.</summary>
    public class SQLite_DBHelper : SQLiteHelper
    {
        public static string OpenConnection(string dbName) { return GetConnectionString(dbName); }
    }
}
