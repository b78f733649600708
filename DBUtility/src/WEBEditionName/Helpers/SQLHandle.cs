using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL dialects of IxreDex_12_0's supplier list (SQL Server is the one served).</summary>
    internal static class Dialect
    {
        public enum SqlDialect
        {
            SqlServer
        }
    }

    /// <summary>Queries of IxreDex_12_0's supplier list.</summary>
    internal static class SQLHandle
    {
        /// <summary>A LIKE pattern for the dialect: SQL Server takes it as given.</summary>
        public static string setSqlCmdData(Dialect.SqlDialect dialect, string pattern)
        {
            return pattern;
        }

        /// <summary>The rows of sql on the default connection (appSettings "ConnectionString").</summary>
        public static DataTable ExecuteDataTable(CommandType type, string sql, params SqlParameter[] parameters)
        {
            return Ado.Set(DbConnectionProvider.DefaultConnection, sql, parameters, type).ToDataTable();
        }
    }
}
