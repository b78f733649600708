using System;
using System.Data;
using System.Data.SQLite;

namespace DBUtility
{
    /// <summary>SQLiteHelper under another name; an instance is bound to one SQLite database.</summary>
    public class DBHelperSQLite : SQLiteHelper
    {
        public string Connection { get; private set; }

        public DBHelperSQLite(string conn)
        {
            Connection = GetConnectionString(conn);
        }

        public static string connectionString(string dbName) { return GetConnectionString(dbName); }

        public static DBHelperSQLite CreateCon(string conn) { return new DBHelperSQLite(conn); }

        public DataTable GetDataTable(string sql) { return ExecuteDataset(Connection, sql); }

        public DataTable ExecuteDataTable(string sql, params SQLiteParameter[] cmdParms) { return ExecuteDataset(Connection, sql, cmdParms); }

        /// <summary>A scalar on the configuration tool's database (DbHelperSQLite.connectionString) as T.</summary>
        public static T ExecuteScalar<T>(string sql)
        {
            object o = ExecuteScalar(DbHelperSQLite.connectionString, sql);
            return o == null ? default(T) : (T)Convert.ChangeType(o, typeof(T));
        }
    }
}
