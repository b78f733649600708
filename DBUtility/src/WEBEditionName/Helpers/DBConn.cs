/*
 * Runs sql on DbConnectionProvider.DefaultConnection and returns Ado.Set's result turned into a
 * table by ToDataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL on the default connection.</summary>
    internal static class DBConn
    {
        public static DataTable SqlSelectDT(string sql) { return Ado.Set(DbConnectionProvider.DefaultConnection, sql).ToDataTable(); }
    }
}
