using System.Data;
using Dapper;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Dapper-shaped calls of the web editions on a connection, found here before Dapper's own:
    /// ExecuteReader gives the rows as a table, ExecuteSingle&lt;T&gt;(sql, ...) the first value.
    /// </summary>
    internal static class DbConnectionTableExtensions
    {
        public static DataTable ExecuteReader(this IDbConnection conn, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType? commandType = null)
        {
            DataTable table = new DataTable();
            using (IDataReader reader = SqlMapper.ExecuteReader(conn, sql, param, transaction, commandTimeout, commandType))
                table.Load(reader);
            return table;
        }

        public static T ExecuteSingle<T>(this IDbConnection conn, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType? commandType = null)
        {
            return SqlMapper.ExecuteScalar<T>(conn, sql, param, transaction, commandTimeout, commandType);
        }
    }
}
