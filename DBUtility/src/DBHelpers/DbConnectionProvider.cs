using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>
    /// 数据库连接解析: 账套数据库名 -> 连接字符串 (Web.config appSettings/connectionStrings).
    /// The one resolver behind every DBName -> connection-string helper.
    /// </summary>
    public class DbConnectionProvider : IConnectionStringProvider, IDbContextFactory
    {
        public static readonly DbConnectionProvider Default = new DbConnectionProvider();

        /// <summary>A setting by key: appSettings first, then connectionStrings; null when absent.</summary>
        public static string Setting(string key)
        {
            if (string.IsNullOrEmpty(key)) return null;
            string value = ConfigurationManager.AppSettings[key];
            if (value == null)
            {
                ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[key];
                value = cs == null ? null : cs.ConnectionString;
            }
            return value;
        }

        /// <summary>
        /// Text (a SQL fragment, a table name) that the program keeps in configuration under a
        /// name; a missing setting is an error that names it.
        /// </summary>
        public static string Text(string key)
        {
            string value = Setting(key);
            if (value == null) throw new KeyNotFoundException("Web.config has no appSettings entry \"" + key + "\".");
            return value;
        }

        /// <summary>The default (server-level) connection string: appSettings "ConnectionString".</summary>
        public static string DefaultConnection
        {
            get { return Decrypt(Setting("ConnectionString") ?? Setting("DefaultConnection") ?? ""); }
        }

        /// <summary>
        /// A connection string for a database name, or the argument itself when it already is a
        /// connection string. An account set not listed in Web.config gets the default string with
        /// its catalog replaced.
        /// </summary>
        public string GetConnectionString(string replaceDBName)
        {
            if (string.IsNullOrEmpty(replaceDBName)) return DefaultConnection;
            if (replaceDBName.IndexOf('=') >= 0) return replaceDBName;
            string value = Setting(replaceDBName);
            if (!string.IsNullOrEmpty(value)) return Decrypt(value);
            return WithCatalog(DefaultConnection, replaceDBName);
        }

        public string GetWltMasterDbConnection()
        {
            return Named("WltMaster", "WLTMAIN");
        }

        public string GetMasterDbConnection()
        {
            return Named("master", "master");
        }

        public DbContext Create(string replaceDBName)
        {
            return CreateDbContext(GetConnectionString(replaceDBName));
        }

        public DbContext CreateMaster()
        {
            return CreateDbContext(GetMasterDbConnection());
        }

        public DbContext CreateWltMaster()
        {
            return CreateDbContext(GetWltMasterDbConnection());
        }

        public DbContext CreateDbContext(string connectionString)
        {
            return new DbContext(new SqlConnection(GetConnectionString(connectionString)));
        }

        /// <summary>Resolves a database name or connection string through the default provider.</summary>
        public static string Resolve(string dbNameOrConnection)
        {
            return Default.GetConnectionString(dbNameOrConnection);
        }

        /// <summary>The connection string with its Initial Catalog set to dbName.</summary>
        public static string WithCatalog(string connectionString, string dbName)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString ?? "");
            builder.InitialCatalog = dbName ?? "";
            return builder.ConnectionString;
        }

        private string Named(string key, string catalog)
        {
            string value = Setting(key);
            return string.IsNullOrEmpty(value) ? WithCatalog(DefaultConnection, catalog) : Decrypt(value);
        }

        /// <summary>Connection strings stored DES-encrypted when appSettings "ConStringEncrypt" is "true".</summary>
        private static string Decrypt(string value)
        {
            if (value.IndexOf('=') < 0 && string.Equals(Setting("ConStringEncrypt"), "true", StringComparison.OrdinalIgnoreCase))
                return DESEncrypt.Decrypt(value);
            return value;
        }
    }
}
