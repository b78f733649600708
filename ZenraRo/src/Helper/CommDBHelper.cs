using System.Configuration;

namespace ZenraRo.Helper
{
    /// <summary>Which database the tool keeps its data in (setting DbType), and its connection.</summary>
    public static class CommDBHelper
    {
        /// <summary>The connection of the Access working copy, once SetDefaultDbConnString has run.</summary>
        public static string DefaultConnectionString { get; private set; }

        public static string GetDbType()
        {
            return ConfigurationManager.AppSettings["DbType"] ?? "SqlServer";
        }

        /// <summary>Uses the working copy (tempPath) of the Access file at path.</summary>
        public static void SetDefaultDbConnString(string path, string tempPath)
        {
            DefaultConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + tempPath;
        }
    }
}
