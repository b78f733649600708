using System.Data;

namespace DBUtility
{
    /// <summary>The call shapes that only the phone interface classes (PhoneInterface) use on a context.</summary>
    public partial class DbContext
    {
        /// <summary>
        /// The first column of the first row (default(T) when there is none), with Dapper's
        /// argument order (sql, param, transaction, buffered, commandTimeout, commandType); buffered
        /// does not matter for a single value.
        /// </summary>
        public T ExecuteSingle<T>(string sql, object param, object transaction, object buffered, object commandTimeout, CommandType? commandType)
        {
            return this.ExecuteSingle<T>(sql, param, transaction, commandTimeout, commandType);
        }

        /// <summary>Every result set of <paramref name="sql"/> (see ExecuteDataSet).</summary>
        public DataTableSet ExecuteSqlDataSet(string sql, object cmdParms = null, object trans = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return this.ExecuteDataSet(sql, cmdParms, trans, commandTimeout, commandType);
        }

        /// <summary>
        /// Every result set of <paramref name="sql"/>, the command type given by its name ("Text",
        /// "StoredProcedure"); a failure is reported with <paramref name="errorMessage"/>.
        /// </summary>
        public DataTableSet GetDataSet(string sql, object param, object transaction, object commandTimeout, string errorMessage, string commandType)
        {
            CommandType type = string.IsNullOrEmpty(commandType) ? CommandType.Text : (CommandType)System.Enum.Parse(typeof(CommandType), commandType, true);
            try
            {
                return this.ExecuteDataSet(sql, param, transaction, commandTimeout, type);
            }
            catch (System.Exception ex)
            {
                throw new System.Data.DataException(string.IsNullOrEmpty(errorMessage) ? ex.Message : errorMessage, ex);
            }
        }

        /// <summary>
        /// The rows of the table <paramref name="tableName"/> whose <paramref name="column"/> equals
        /// <paramref name="value"/> (a parameter) and that meet <paramref name="condition"/> (which
        /// may end with an order by).
        /// </summary>
        public DataTable ExecuteQueryPagelist(string tableName, string condition, object value, string column)
        {
            string sql = "select * from " + tableName + " where " + column + " = @value" + (string.IsNullOrWhiteSpace(condition) ? "" : " and " + condition);
            return this.ExecuteDataTable(sql, new[] { new System.Data.SqlClient.SqlParameter("@value", value ?? System.DBNull.Value) });
        }
    }
}
