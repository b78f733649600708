/*
 * Builds a DbContext on the given connection string after DbConnectionProvider.WithCatalog has
 * switched its database to DBName.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Contexts on an account set.</summary>
    internal static class com
    {
        public static DbContext Get(string connection, string DBName) { return new DbContext(DbConnectionProvider.WithCatalog(connection, DBName)); }
    }
}
