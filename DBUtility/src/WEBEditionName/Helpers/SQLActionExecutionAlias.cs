using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL texts of WebEditionQueryProvider's reports; not in this repository, each fails naming itself.</summary>
    internal static class SQLActionExecutionAlias
    {
        public static string ReportSorageProcedure { get { return NotInRepository.Text("SQLActionExecutionAlias.ReportSorageProcedure"); } }
    }
}
