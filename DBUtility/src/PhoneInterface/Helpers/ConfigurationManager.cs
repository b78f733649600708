using System.Collections.Specialized;
using System.Configuration;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The phone classes' configuration: the account sets' connections (the DraleRa0 edition's
    /// customer queries) and, as System.Configuration.ConfigurationManager gives them, the
    /// application's settings (this class stands in front of that one in this namespace).
    /// </summary>
    internal static class ConfigurationManager
    {
        /// <summary>The application's appSettings.</summary>
        public static NameValueCollection AppSettings
        {
            get { return System.Configuration.ConfigurationManager.AppSettings; }
        }

        /// <summary>The application's connection strings.</summary>
        public static ConnectionStringSettingsCollection ConnectionStrings
        {
            get { return System.Configuration.ConfigurationManager.ConnectionStrings; }
        }

        /// <summary>The server connection the account sets are on (the default connection).</summary>
        public static string GetSysSource()
        {
            return DbConnectionProvider.DefaultConnection;
        }

        /// <summary>The connection string of the account set <paramref name="dbName"/> on the server <paramref name="sysSource"/>.</summary>
        public static string GetDbStr(string sysSource, string dbName)
        {
            return DbHelperSQL.Bind(sysSource, dbName);
        }

        /// <summary>The level count of a sub table (such as "Region") of the account set (how it is read is not in this repository).</summary>
        public static object GetSubTable(string connection, string tableName)
        {
            throw NotInRepository.Rule("ConfigurationManager.GetSubTable");
        }
    }
}
