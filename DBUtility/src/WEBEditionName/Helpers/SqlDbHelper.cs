/*
 * Runs one statement through Ado.Exec with the given command type and no parameters, returning
 * Ado.Exec's int.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Statements.</summary>
    internal static class SqlDbHelper
    {
        public static int ExecuteNonQuery(string connection, CommandType type, string sql) { return Ado.Exec(connection, sql, null, type); }
    }
}
