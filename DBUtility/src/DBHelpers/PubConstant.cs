using log4net;

namespace DBUtility
{
    /// <summary>
    /// 数据库连接字符串常量 (Web.config). GetConnectionString(name) gives the connection string of
    /// the account-set database or named connection.
    /// </summary>
    public class PubConstant
    {
        public static readonly ILog log = LogManager.GetLogger(typeof(PubConstant));

        /// <summary>The default connection string (appSettings "ConnectionString").</summary>
        public static string ConnectionString
        {
            get { return DbConnectionProvider.DefaultConnection; }
        }

        /// <summary>The server's default connection (the account set is chosen by the caller).</summary>
        public static string GetConnectionString() { return ConnectionString; }

        public static string GetConnectionString(string dbName)
        {
            return DbConnectionProvider.Resolve(dbName);
        }

        /// <summary>A helper on dbName's SQLite file.</summary>
        public static DBHelperSQLite GetConnectionPool(string dbName)
        {
            return new DBHelperSQLite(dbName);
        }

        /// <summary>PubConstant.torvotecConnectionStringV_17[db]: a helper on that database.</summary>
        public static readonly HelperIndex torvotecConnectionStringV_17 = new HelperIndex();

        /// <summary>Settings kept in Web.config appSettings under these names.</summary>
        public static string PhoneConfigurationString
        {
            get { return DbConnectionProvider.Text("PhoneConfigurationString"); }
        }

        public static string hdCorp
        {
            get { return DbConnectionProvider.Text("hdCorp"); }
        }

        public static string CLINK_COLOR_WORDS
        {
            get { return DbConnectionProvider.Text("CLINK_COLOR_WORDS"); }
        }

        public static string CloudPrint
        {
            get { return DbConnectionProvider.Text("CloudPrint"); }
        }

        public class HelperIndex
        {
            public DbHelperSQL this[string dbName]
            {
                get { return new DbHelperSQL(dbName); }
            }
        }
    }
}
