/*
 * Nests a DapperExtensions class so callers can write DBHelpers.DapperExtensions.ExecuteSingle.
 */
using System.Data;

namespace Holders
{
    public static class DBHelpers
    {
        public static class DapperExtensions
        {
            /// <summary>
            /// global:: makes the name resolve to DBUtility's class, not to this nested class of
            /// the same name.
            /// </summary>
            public static T ExecuteSingle<T>(IDbConnection conn, T defaultValue, string sql, object param, IDbTransaction transaction, int? commandTimeout, CommandType commandType)
                => global::DBUtility.DapperExtensions.ExecuteSingle(conn, defaultValue, sql, param, transaction, commandTimeout, commandType);
        }
    }
}
