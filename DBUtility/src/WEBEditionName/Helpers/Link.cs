using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Helpers bound to an account set.</summary>
    internal static class Link
    {
        internal static class SQLDBHelper { public static DbHelperSQL Link(string DBName) { return new DbHelperSQL(DBName); } }
    }
}
