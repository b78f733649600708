using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>A query on a context (in its transaction), as a table.</summary>
    internal static class SqlUtility
    {
        public static DataTable Query(DbContext context, string sql, object param, int? commandTimeout, CommandType commandType)
        {
            return context.ExecuteDataTable(sql, param, context.Transaction, commandTimeout, commandType);
        }
    }
}
