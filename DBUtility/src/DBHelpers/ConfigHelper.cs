using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>Web.config settings and the named connections read through them.</summary>
    public class ConfigHelper
    {
        public static string GetConfigString(string key) { return DbConnectionProvider.Setting(key); }

        public static string GetAppSetting(string key) { return DbConnectionProvider.Setting(key); }

        /// <summary>The default connection without a database (for a catalog to be set).</summary>
        public static string GetServerConnection()
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder(DbConnectionProvider.DefaultConnection);
            b.Remove("Initial Catalog");
            return b.ConnectionString;
        }

        public static string GetNextDB(string dbName) { return DbConnectionProvider.Resolve(dbName); }

        public static string ConnectionString
        {
            get { return DbConnectionProvider.DefaultConnection; }
        }

        /// <summary>Named connections (Web.config key of the same name, else the default connection).</summary>
        public static string SqlConnStr
        {
            get { return DbConnectionProvider.Setting("SqlConnStr") ?? DbConnectionProvider.DefaultConnection; }
        }

        public static string LocalConnStr
        {
            get { return DbConnectionProvider.Setting("LocalConnStr") ?? DbConnectionProvider.DefaultConnection; }
        }

        public static string BasicInfoConnectionString
        {
            get { return DbConnectionProvider.Setting("BasicInfoConnectionString") ?? DbConnectionProvider.DefaultConnection; }
        }
    }
}
