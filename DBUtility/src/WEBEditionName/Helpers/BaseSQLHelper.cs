using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>Queries of ElvaRex_3's retailer reports (the name says which part runs them).</summary>
    internal sealed class BaseSQLHelper
    {
        private readonly string owner;

        public BaseSQLHelper(string owner)
        {
            this.owner = owner;
        }

        /// <summary>The first result table of sql with its parameters on the context, which is closed afterwards.</summary>
        public DataTable Query(DbContext context, string sql, SqlParameter[] parameters)
        {
            using (context)
                return context.ExecuteDataTable(sql, parameters);
        }
    }
}
