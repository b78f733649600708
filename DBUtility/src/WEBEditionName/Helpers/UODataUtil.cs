using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Statements of the customer tag updater (on the connection given).</summary>
    internal static class UODataUtil
    {
        public static int RunSql(object connection, string sql) { return Ado.Exec(connection, sql); }
    }
}
