/*
 * Runs SQL of the given command type on an account set named directly, with no parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Queries on an account set.</summary>
    internal static class DbQueryer
    {
        public static DataSet Query(string DBName, string sql, CommandType type) { return Ado.Set(DBName, sql, null, type); }
    }
}
