/*
 * Passes connection, command type, SQL and parameters straight to Ado. GetDataTable turns the
 * result into one DataTable, and ExecuteNonquery returns Ado.Exec's int.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL runs of PunchListQuery's photo jobs.</summary>
    internal static class SqlHelperDoGALROTO
    {
        /// <summary>
        /// Because of params, callers may omit parameters; an empty array then goes to Ado.Set.
        /// </summary>
        public static DataTable GetDataTable(string connection, CommandType type, string sql, params SqlParameter[] parameters) { return Ado.Set(connection, sql, parameters, type).ToDataTable(); }

        /// <summary>Runs a statement; the rows affected.</summary>
        public static int ExecuteNonquery(string connection, CommandType type, string sql, params SqlParameter[] parameters) { return Ado.Exec(connection, sql, parameters, type); }
    }
}
