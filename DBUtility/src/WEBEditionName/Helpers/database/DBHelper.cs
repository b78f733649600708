using System.Data;

namespace DBUtility.database
{
    /// <summary>Queries on a connection string or account-set name (WebEditionQueryProvider's "using static").</summary>
    internal static class DBHelper
    {
        /// <summary>The first result table of sql.</summary>
        public static DataTable QuerySql(string connectionString, string sql)
        {
            return Ado.Set(connectionString, sql).ToDataTable();
        }
    }
}
