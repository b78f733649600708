/*
 * Runs SQL and returns its result tables, either on a given DbContext or on one created from the
 * text form of any other target.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Result tables of a query on a context, connection or account set.</summary>
    internal static class SqlMapperExtensions
    {
        public static DataTable[] ExecuteDataTables(object target, string sql, object param, object transaction, object commandTimeout, CommandType commandType) { return Run(target, sql, param, commandType); }
        /// <summary>
        /// Takes index 0, so this throws IndexOutOfRangeException if ExecuteDataSet returns no
        /// tables.
        /// </summary>
        public static DataTable ExecuteDataTable(object target, string sql, object param, CommandType commandType) { return Run(target, sql, param, commandType)[0]; }
        private static DataTable[] Run(object target, string sql, object param, CommandType type)
        {
            DbContext ctx = target as DbContext;
            if (ctx != null) return ctx.ExecuteDataSet(sql, param, null, null, type);
            // The created context belongs to this call and is disposed on return, while a
            // passed-in context stays open for its owner.
            using (DbContext own = DbContext.Create(System.Convert.ToString(target))) return own.ExecuteDataSet(sql, param, null, null, type);
        }
    }
}
