using System.Data;

namespace DBUtility
{
    /// <summary>
    /// The call shapes that only the web editions (WEBEditionName) use on a context: Dapper's
    /// argument order (sql, param, transaction, [buffered,] commandTimeout, commandType) with the
    /// rows returned as a table.
    /// </summary>
    public partial class DbContext
    {
        public DataTable Query(string sql, object param, object transaction, object commandTimeout, CommandType commandType)
        {
            return this.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        /// <summary>
        /// Dapper's Query shape (with parameters) with the rows read as tables: every result set of the batch, which
        /// reads as its first table, as DataTable[] or as IEnumerable&lt;DataTable&gt;.
        /// </summary>
        public DataTableSet Query(string sql, object param, IDbTransaction transaction = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null)
        {
            return this.ExecuteDataSet(sql, param, transaction, commandTimeout, commandType);
        }

        /// <summary>Query(sql, commandType: ...) without parameters.</summary>
        public DataTableSet Query(string sql, CommandType? commandType)
        {
            return this.ExecuteDataSet(sql, null, null, null, commandType);
        }

        /// <summary>Query&lt;DataTable&gt;: the same result sets (row types other than DataTable go to Dapper).</summary>
        public DataTableSet Query<T>(string sql, object param, IDbTransaction transaction = null, bool buffered = true, int? commandTimeout = null, CommandType? commandType = null) where T : DataTable
        {
            return this.ExecuteDataSet(sql, param, transaction, commandTimeout, commandType);
        }

        /// <summary>Every result set of sql, read as its first table or as DataTable[] (IxreDex_12_0's notice query).</summary>
        public DataTableSet GetDataTable(string sql, object param, object transaction, int? commandTimeout, CommandType commandType)
        {
            return this.ExecuteDataSet(sql, param, transaction, commandTimeout, commandType);
        }

        /// <summary>Every result set of the batch or procedure (Dapper's QueryMultiple, read as tables).</summary>
        public DataTableSet QueryMultiple(string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType? commandType = null)
        {
            return this.ExecuteDataSet(sql, param, transaction, commandTimeout, commandType);
        }

        /// <summary>ExecuteSingle with the command type named CommandType (ERPA8Top_98_3's call).</summary>
        public T ExecuteSingle<T>(T defaultValue, string sql, object param, CommandType CommandType)
        {
            return this.ExecuteSingle<T>(defaultValue, sql, param, null, null, CommandType);
        }
    }
}
