using System.Data;
using DBUtility;

namespace Holders
{
    /// <summary>A query's first table: <c>db.QueryDataTable(sql, param, transaction, timeout, commandType)</c>.</summary>
    public static class DataTableQueryRunner
    {
        public static DataTable Query(DbContext db, string sql, object param, IDbTransaction transaction, int? timeout, CommandType commandType) => db.QueryDataTable(sql, param, transaction, timeout, commandType);
    }
}
