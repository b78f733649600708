using System;
using System.Data;
using System.Data.Common;

namespace DBUtility
{
    /// <summary>
    /// MySQL 数据访问类 (the editions whose SQL is MySQL's). Runs through MySql.Data's
    /// MySqlConnection, loaded by name from the bin folder (NuGet package MySql.Data), and the same
    /// ADO.NET core as the SQL Server helpers.
    /// </summary>
    public class DbHelperMySQL
    {
        private const string ConnectionType = "MySql.Data.MySqlClient.MySqlConnection, MySql.Data";

        /// <summary>
        /// A MySQL connection for a connection string, or for a database name: appSettings
        /// "MySql.&lt;name&gt;" when present, else "MySqlConnectionString" with its database
        /// replaced (the plain "&lt;name&gt;" entries are the SQL Server account sets').
        /// </summary>
        public static IDbConnection Connection(string connOrDbName)
        {
            Type type = Type.GetType(ConnectionType, false);
            if (type == null)
                throw new InvalidOperationException("DbHelperMySQL: MySql.Data (MySqlConnection) is not in the application's bin folder.");
            IDbConnection conn = (IDbConnection)Activator.CreateInstance(type);
            conn.ConnectionString = ConnectionString(connOrDbName);
            return conn;
        }

        public static string ConnectionString(string connOrDbName)
        {
            string s = connOrDbName ?? "";
            if (s.IndexOf('=') >= 0) return s;
            string value = s.Length > 0 ? DbConnectionProvider.Setting("MySql." + s) : null;
            if (!string.IsNullOrEmpty(value)) return value;
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = DbConnectionProvider.Text("MySqlConnectionString");
            if (s.Length > 0) builder["Database"] = s;
            return builder.ConnectionString;
        }

        public static int ExecuteSql(string connOrDbName, string sql)
        {
            using (IDbConnection conn = Connection(connOrDbName))
                return Ado.NonQuery(conn, sql);
        }

        public static DataTableSet Query(string connOrDbName, string sql)
        {
            using (IDbConnection conn = Connection(connOrDbName))
                return Ado.DataSet(conn, sql);
        }

        public static object GetSingle(string connOrDbName, string sql)
        {
            using (IDbConnection conn = Connection(connOrDbName))
                return Ado.Scalar(conn, sql);
        }
    }
}
