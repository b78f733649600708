using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Queries returning several result sets on a context (the DraleRa0 dispatch-fee reports).</summary>
    internal static class DbHelperQP
    {
        /// <summary>Every result set of <paramref name="sql"/> on the context.</summary>
        public static DataTable[] RunSPReturnMultiTable(DbContext context, string sql, object param, object transaction, int? commandTimeout, CommandType commandType)
        {
            return context.ExecuteDataSet(sql, param, transaction, commandTimeout, commandType);
        }
    }
}
