using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Queries of WebEditionQueryProvider's photo reports (on SQL Server here).</summary>
    internal static class DbHelperOra
    {
        public static DataSet Query(string connection, string sql) { return Ado.Set(connection, sql); }
    }
}
