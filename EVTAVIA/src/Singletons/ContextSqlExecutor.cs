/*
 * Runs a statement through DbContext.ExecuteNonQuery, passing every argument on unchanged, and
 * returns its int result.
 */
using DBUtility;

namespace Singletons
{
    public static class ContextSqlExecutor
    {
        public static int Invoke(DbContext db, string sql, object param, object transaction, object timeout, System.Data.CommandType? commandType) => db.ExecuteNonQuery(sql, param, transaction, timeout, commandType);
    }
}
