using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Consignment sheets of ERPA8Top_98_3.</summary>
    internal static class SPOSBillARecordService
    {
        public static DataTable GetConsignmentsSheetATableById(object target, string sql) { return Ado.Set(target, sql).ToDataTable(); }

        /// <summary>The consignment rows completed with their base data by kind; the rule is not in this repository.</summary>
        public static DataTable GetBaseByKindTable(string DBName, DataTable sheet, int kind) { throw NotInRepository.Rule("SPOSBillARecordService.GetBaseByKindTable"); }
    }
}
