/*
 * Runs a named stored procedure on a DbContext with SqlDbParameters, an optional transaction and
 * an optional timeout.
 */
using DBUtility;
using Model.JsonClass;

namespace Holders
{
    public static class ContextProcedureExecutor
    {
        public static int Execute(DbContext db, string procedureName, SqlDbParameters parameters, System.Data.IDbTransaction transaction, int? timeout) => db.ExecuteNonQueryProcedure(procedureName, parameters, transaction, timeout);
    }
}
