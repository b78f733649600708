/*
 * getconn hands back the provider's default connection, and ExecuteRecordset runs SQL on a
 * connection and flattens the result into one DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL runs of ERPA8Top_98_3's workday jobs.</summary>
    internal static class SqlFun
    {
        public static string getconn() { return DbConnectionProvider.DefaultConnection; }
        public static DataTable ExecuteRecordset(string connection, string sql) { return Ado.Set(connection, sql).ToDataTable(); }
    }
}
