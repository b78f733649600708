using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Bill types of WebEditionQueryProvider; the mapping is not in this repository.</summary>
    internal static class CommTools
    {
        public static string GetBillType(BaseWEBEditionName edition, string billType, string DBName) { return NotInRepository.Text("CommTools.GetBillType"); }
    }
}
