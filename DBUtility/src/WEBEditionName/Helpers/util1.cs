using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Report items of ElvaRex_3's sales report (their source is not in this repository).</summary>
    internal static class util1
    {
        public static string InitReportItems(BaseWEBEditionName edition, string billType, string DBName) { return NotInRepository.Text("util1.InitReportItems"); }
    }
}
