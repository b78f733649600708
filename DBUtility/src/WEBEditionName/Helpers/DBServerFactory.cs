/*
 * Builds a DbHelperSQL from a connection and a database name through DbHelperSQL.Create.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Helpers bound to an account set.</summary>
    internal static class DBServerFactory
    {
        public static DbHelperSQL GetDbServerSQl(string connection, string DBName) { return DbHelperSQL.Create(connection, DBName); }
    }
}
