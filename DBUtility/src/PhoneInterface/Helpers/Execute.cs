using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>Queries of the CYH edition's user-limit views on a context.</summary>
    internal static class Execute
    {
        /// <summary>The rows of <paramref name="sql"/> on the context (in its transaction).</summary>
        public static DataTable ExecuteDatatable(DbContext context, CommandType commandType, string sql, params SqlParameter[] parameters)
        {
            return context.ExecuteDataTable(sql, parameters, null, null, commandType);
        }
    }
}
