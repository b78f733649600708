using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL runs of ERPA8Top_98_3's consignment jobs.</summary>
    internal static class MSSQLDAL
    {
        /// <summary>Runs sql on the connection or account set; the number of rows it changed (the flag asks for a transaction, one statement needs none).</summary>
        public static int OperateMSSQL(object target, string sql, bool useTransaction) { return Ado.Exec(target, sql); }
    }
}
