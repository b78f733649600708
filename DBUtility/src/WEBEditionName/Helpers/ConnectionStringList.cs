/*
 * Maps an account-set name to a connection string through DbConnectionProvider.Resolve, placed in
 * the DBUtility namespace.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>Connections of ElvaRex_3's carload jobs.</summary>
    internal static class ConnectionStringList
    {
        /// <summary>
        /// Adds nothing to Resolve's lookup.
        /// </summary>
        public static string GetConnectionString(string DBName) { return DbConnectionProvider.Resolve(DBName); }
    }
}
