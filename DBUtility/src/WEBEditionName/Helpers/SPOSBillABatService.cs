using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Bill types of ERPA8Top_98_3's dispatch lists; their source is not in this repository.</summary>
    internal static class SPOSBillABatService
    {
        public static DataTable GetBillTypeList(object config, int kind) { return NotInRepository.Value<DataTable>("SPOSBillABatService.GetBillTypeList"); }
    }
}
