using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL runs of ERPA8Top_98_3's consignment jobs.</summary>
    internal static class MSSQLDAL
    {
        /// <summary>Runs sql on the connection or account set; the number of rows it changed (the flag asks for a transaction, one statement needs none).</summary>
        /// <summary>The result sets of sql (with its parameters) on the connection, account set or helper.</summary>
        public static DataTableSet GetDataSetMSSQL(object target, string sql, params SqlParameter[] parameters) { return Ado.Set(target, sql, parameters); }

        public static int OperateMSSQL(object target, string sql, bool useTransaction) { return Ado.Exec(target, sql); }
    }
}
