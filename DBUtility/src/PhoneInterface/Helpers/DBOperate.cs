using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>Queries on a context or an account set (the report and user-setting jobs).</summary>
    internal static class DBOperate
    {
        /// <summary>The rows of <paramref name="sql"/> on the context; param: an object whose members are the @parameters, or a SqlParameter list.</summary>
        public static DataTable GetDataTable(DbContext db, string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return db.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        /// <summary>Every result set of <paramref name="sql"/> on the context.</summary>
        public static DataTable[] GetDataTables(DbContext db, string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return db.ExecuteDataSet(sql, param, transaction, commandTimeout, commandType);
        }

        /// <summary>The rows of <paramref name="sql"/> on the account set <paramref name="dbName"/>.</summary>
        public static DataTable ExecSelSQLRetDataTable(string sql, string dbName, params SqlParameter[] parameters)
        {
            return Ado.Set(dbName, sql, parameters);
        }
    }
}
