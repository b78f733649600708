using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Statements on an account set's SQLite file.</summary>
    internal static class ADOhelperSqlite
    {
        public static object executeScalar(string fileOrConnection, string sql) { using (var c = Ado.Lite(fileOrConnection)) return Ado.Scalar(c, sql); }
    }
}
