using System.Data;
using DBUtility;

namespace Holders
{
    /// <summary>A query's first table: <c>db.QueryDataTable(sql, param, transaction, timeout, commandType)</c>.</summary>
    public static class DataTableQueryRunner
    {
        public static DataTable Exec(DbContext db, string sql, object param, IDbTransaction transaction, int? timeout, CommandType commandType) => db.QueryDataTable(sql, param, transaction, timeout, commandType);
        public static DataTable Execute(DbContext db, string sql, object param, IDbTransaction transaction, int? timeout, CommandType commandType) => db.QueryDataTable(sql, param, transaction, timeout, commandType);
        public static DataTable ExecuteDataTable(DbContext db, string sql, object param, IDbTransaction transaction, int? timeout, CommandType commandType) => db.QueryDataTable(sql, param, transaction, timeout, commandType);
        public static DataTable Fill(DbContext db, string sql, object param, IDbTransaction transaction, int? timeout, CommandType commandType) => db.QueryDataTable(sql, param, transaction, timeout, commandType);
        public static DataTable GetDataTable(DbContext db, string sql, object param, IDbTransaction transaction, int? timeout, CommandType commandType) => db.QueryDataTable(sql, param, transaction, timeout, commandType);
        public static DataTable Invoke(DbContext db, string sql, object param, IDbTransaction transaction, int? timeout, CommandType commandType) => db.QueryDataTable(sql, param, transaction, timeout, commandType);
        public static DataTable Query(DbContext db, string sql, object param, IDbTransaction transaction, int? timeout, CommandType commandType) => db.QueryDataTable(sql, param, transaction, timeout, commandType);
        public static DataTable QueryTable(DbContext db, string sql, object param, IDbTransaction transaction, int? timeout, CommandType commandType) => db.QueryDataTable(sql, param, transaction, timeout, commandType);
    }
}
