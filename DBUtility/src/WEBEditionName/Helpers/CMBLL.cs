/*
 * Runs a statement on a connection string through Ado.Exec, nested as ICHelp.NetHelper for its
 * callers.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Statements of the customer tag updater.</summary>
    internal static class CMBLL
    {
        /// <summary>
        /// Returns whatever Ado.Exec returns for sql on that connection.
        /// </summary>
        internal static class ICHelp { internal static class NetHelper { public static int ExecuteNonQuery(string connection, string sql) { return Ado.Exec(connection, sql); } } }
    }
}
