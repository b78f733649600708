using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DBUtility;

namespace WELRENIX
{
    /// <summary>
    /// The members of Install that the configuration tool calls: the connection test and the install
    /// steps, each of which runs the SQL script of its name from the Backup folder (GB2312, batches
    /// split at GO lines, as CreateTableStructure reads Backup\CreateTable240.sql) on the account-set
    /// database (DbHelperSQL.connectionString).
    /// </summary>
    public partial class Install
    {
        /// <summary>The folder of this installation.</summary>
        public string InstallPath { get; set; }

        /// <summary>Why the last step failed.</summary>
        public string Message { get; private set; }

        /// <summary>True when the server of DbHelperSQL.connectionStringtext accepts the login.</summary>
        public bool Connect()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(MasterConnectionString()))
                {
                    conn.Open();
                    return true;
                }
            }
            catch (Exception ex)
            {
                Message = ex.Message;
                return false;
            }
        }

        /// <summary>True when the database named in DbHelperSQL.connectionStringtext exists on its server.</summary>
        public bool IsExistTORVELIO()
        {
            string name = new SqlConnectionStringBuilder(DbHelperSQL.connectionStringtext).InitialCatalog;
            object count = DbHelperSQL.GetSingle(MasterConnectionString(),
                "SELECT COUNT(1) FROM sys.databases WHERE name = @name", new SqlParameter("@name", name));
            return Convert.ToInt32(count) > 0;
        }

        /// <summary>Runs the script of a table and its data; true when it FAILED (Message says why), as its caller reads it.</summary>
        public bool CreateTableAndSQLData(string name)
        {
            return !RunScript(name);
        }

        /// <summary>The version recorded last in SysVerInfo ("" when none).</summary>
        public string SureInit()
        {
            object version = DbHelperSQL.GetSingle(DbHelperSQL.connectionString, "SELECT TOP 1 Version FROM SysVerInfo ORDER BY XuHao DESC");
            return version == null || version == DBNull.Value ? string.Empty : version.ToString();
        }

        /// <summary>Creates a table from Backup\Table\&lt;name&gt;.sql when the database lacks it.</summary>
        public bool CreateTable(string tableName)
        {
            object id = DbHelperSQL.GetSingle(DbHelperSQL.connectionString, "SELECT OBJECT_ID(@name, 'U')", new SqlParameter("@name", tableName));
            return (id != null && id != DBNull.Value) || RunScript(Path.Combine("Table", tableName));
        }

        public bool InitilizationImagePrintConfig(bool reset)
        {
            return RunScript(reset ? "ImagePrintConfigReset" : "ImagePrintConfig");
        }

        public bool Initializion()
        {
            return RunScript("Initializion");
        }

        public bool CreateTask()
        {
            return RunScript("CreateTask");
        }

        public bool InitilizationImagePrint()
        {
            return RunScript("ImagePrint");
        }

        /// <summary>SQL that adds a column with a default when the table lacks it.</summary>
        public string getAddTableFieldString(string table, string field, string type, string defaultValue)
        {
            return string.Format("IF COL_LENGTH(N'{0}', N'{1}') IS NULL ALTER TABLE [{2}] ADD [{3}] {4} DEFAULT ({5});",
                Quote(table), Quote(field), table.Replace("]", "]]"), field.Replace("]", "]]"), type, defaultValue);
        }

        /// <summary>SQL that sets the MS_Description of a column.</summary>
        public string getAddFieldDescriptionString(string table, string field, string description)
        {
            return string.Format("IF NOT EXISTS (SELECT 1 FROM sys.extended_properties WHERE major_id = OBJECT_ID(N'{0}') AND minor_id = COLUMNPROPERTY(OBJECT_ID(N'{0}'), N'{1}', 'ColumnId') AND name = N'MS_Description') "
                + "EXEC sys.sp_addextendedproperty @name = N'MS_Description', @value = N'{2}', @level0type = N'SCHEMA', @level0name = N'dbo', "
                + "@level1type = N'TABLE', @level1name = N'{0}', @level2type = N'COLUMN', @level2name = N'{1}';",
                Quote(table), Quote(field), Quote(description));
        }

        /// <summary>Runs Backup\&lt;name&gt;.sql; false (with Message) when the file is missing or a batch fails.</summary>
        internal bool RunScript(string name)
        {
            string file = Path.Combine(Application.StartupPath, "Backup", name + ".sql");
            try
            {
                string script = File.ReadAllText(file, Encoding.GetEncoding("GB2312"));
                foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (batch.Trim().Length > 0)
                    {
                        DbHelperSQL.ExecuteSql(batch);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Message = file + ": " + ex.Message;
                return false;
            }
        }

        /// <summary>Runs Backup\&lt;name&gt;.sql when the file is there; true when absent.</summary>
        internal bool RunScriptIfPresent(string name)
        {
            return !File.Exists(Path.Combine(Application.StartupPath, "Backup", name + ".sql")) || RunScript(name);
        }

        /// <summary>The MD5 of a virtual directory name, as lower-case hex.</summary>
        private string WZTMd5(string virtualName)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(virtualName ?? string.Empty));
                return BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
            }
        }

        /// <summary>The registration service (setting RegisterServiceUrl; 127.0.0.1 when unset).</summary>
        private string GetServiceUrl()
        {
            return ConfigurationManager.AppSettings["RegisterServiceUrl"] ?? "http://127.0.0.1/";
        }

        private static string MasterConnectionString()
        {
            return new SqlConnectionStringBuilder(DbHelperSQL.connectionStringtext) { InitialCatalog = "master" }.ConnectionString;
        }

        private static string Quote(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }
    }
}
