/*
 * Forwards every argument unchanged to the connection's Execute extension and returns its integer
 * result.
 */
using System.Data;
using DBUtility;

namespace Holders
{
    public static class ConnectionSqlExecutor
    {
        public static int Execute(IDbConnection conn, string sql, object param, IDbTransaction transaction, int? timeout, CommandType? commandType) => conn.Execute(sql, param, transaction, timeout, commandType);
    }
}
