using System.Data;
using DBUtility;

namespace Holders
{
    /// <summary>Every result table of a command: <c>db.ExecuteProcedureEx(sql, param, transaction, timeout, commandType)</c>.</summary>
    public static class ProcedureTablesRunner
    {
        public static DataTable[] ExecuteDataSet(DbContext db, string sql, object param, IDbTransaction transaction, int? timeout, CommandType commandType) => db.ExecuteProcedureEx(sql, param, transaction, timeout, commandType);
    }
}
