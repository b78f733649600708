using System;
using System.Data;

namespace DBUtility
{
    public class CommonDBHelper
    {
        /// <summary>The SQLite connection string of a customer's file, {0} = customer code (appSettings "MainDBConnStr", else &lt;SQLitePath&gt;/{0}.db).</summary>
        public static string MainDBConnStr
        {
            get { return DbConnectionProvider.Setting("MainDBConnStr") ?? SQLiteHelper.GetConnectionString("{0}"); }
        }

        /// <summary>The base data table's name pattern, {0} = customer code (appSettings "BaseDataTableName").</summary>
        public static string BaseDataTableName
        {
            get { return DbConnectionProvider.Text("BaseDataTableName"); }
        }

        public static DataTable ExecuteTable(object connStr, string sql) { return Ado.Set(connStr, sql); }

        public static int ExecteNonQuery(object connStr, string sql) { return Ado.Exec(connStr, sql); }

        public static object GetSingle(object connStr, string sql) { return Ado.Value(connStr, sql); }

        /// <summary>
        /// The TYPETABLE key of a type class in a customer's base data table (the callers compare
        /// it with that column): the type class's own value.
        /// </summary>
        public static string GetRstDBTypeSql(object typeClass, string customerCode) { return Convert.ToString(typeClass); }

        /// <summary>The database server's clock.</summary>
        public static DateTime GetServerSideTime() { return Convert.ToDateTime(Ado.Value(null, "SELECT GETDATE()")); }
    }
}
