/*
 * Gives the default connection string and runs SQL on a chosen database of a given connection,
 * returning the rows as a table.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Cloud connections of ERPA8Top_98_3.</summary>
    internal static class NCUtility
    {
        /// <summary>
        /// ExecutedAddressNCDT points the connection at DBName with WithCatalog before the SQL
        /// runs.
        /// </summary>
        internal static class CloudConection { public static string GetConnectionString() { return DbConnectionProvider.DefaultConnection; } public static DataTable ExecutedAddressNCDT(string connection, string DBName, string sql) { return Ado.Set(DbConnectionProvider.WithCatalog(connection, DBName), sql).ToDataTable(); } }
    }
}
