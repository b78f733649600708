using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Connections of the customer tag updater.</summary>
    internal static class XSqlHelper
    {
        public static string GetConnStr(string DbName) { return DbConnectionProvider.Resolve(DbName); }
    }
}
