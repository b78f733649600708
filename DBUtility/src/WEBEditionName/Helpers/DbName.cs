/*
 * Binds a server-level connection string to an account set by setting its catalog through
 * DbConnectionProvider.WithCatalog.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Connections bound to an account set.</summary>
    internal static class DbName
    {
        public static string DBNAME(string connection, string DBName) { return DbConnectionProvider.WithCatalog(connection, DBName); }
    }
}
