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

        public DataTable Query(string sql, object param, object transaction, bool buffered, object commandTimeout, CommandType commandType)
        {
            return this.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        /// <summary>ExecuteSingle with the command type named CommandType (ERPA8Top_98_3's call).</summary>
        public T ExecuteSingle<T>(T defaultValue, string sql, object param, CommandType CommandType)
        {
            return this.ExecuteSingle<T>(defaultValue, sql, param, null, null, CommandType);
        }
    }
}
