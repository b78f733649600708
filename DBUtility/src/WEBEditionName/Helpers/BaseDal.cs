/*
 * Passes DBName straight to DbConnectionProvider.Resolve, as the other connection helpers here do.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Connections of WebEditionQueryProvider's photo reports.</summary>
    internal static class BaseDal
    {
        public static string GetConnStr(string DBName) { return DbConnectionProvider.Resolve(DBName); }
    }
}
