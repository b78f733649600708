/*
 * Wraps Ado for a connection string or database name, returning rows, a row count or one value as
 * an int, and resolves names through DbConnectionProvider.
 */
using System;
using System.Data;

namespace DBUtility
{
    public class SqlConHelper
    {
        public static string GetCon(string dbName) { return DbConnectionProvider.Resolve(dbName); }

        public static DataTable CfDataTable(object connStr, string sql) { return Ado.Set(connStr, sql); }

        public static int CfinsertOrUpdateOrDelete(object connStr, string sql) { return Ado.Exec(connStr, sql); }

        /// <summary>The first value of the query as an int (0 when there is none).</summary>
        public static int CfObject(object connStr, string sql) { return Convert.ToInt32(Ado.Value(connStr, sql) ?? 0); }

        /// <summary>
        /// Both null and DBNull.Value become ""; any other value uses its own ToString.
        /// </summary>
        public static string ObjectToString(object value) { return value == null || value == DBNull.Value ? "" : value.ToString(); }
    }
}
