using System.Data;

namespace DBUtility
{
    /// <summary>The call shapes that only the web editions (WEBEditionName) use, with rows read as tables.</summary>
    public static partial class DapperExtensions
    {
        /// <summary>The rows of sql on the context as tables: every result set, read as its first table when one is wanted.</summary>
        public static DataTableSet Query(DbContext context, string sql)
        {
            return context.ExecuteDataSet(sql);
        }

        /// <summary>Every result set of sql (parameters: SqlParameter[] or an object whose properties name them).</summary>
        public static DataTableSet ExecuteToDataSet(DbContext context, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType commandType = CommandType.Text)
        {
            return context.ExecuteDataSet(sql, param, transaction, commandTimeout, commandType);
        }
    }
}
