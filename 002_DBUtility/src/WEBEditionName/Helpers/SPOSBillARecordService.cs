using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Consignment sheets of ERPA8Top_98_3.</summary>
    internal static class SPOSBillARecordService
    {
        public static DataTable GetConsignmentsSheetATableById(object target, string sql) { return Ado.Set(target, sql).ToDataTable(); }
    }
}
