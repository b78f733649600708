using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>The calendar date column of WebEditionQueryProvider's reports; not in this repository.</summary>
    internal static class CalDateColumn
    {
        public static string AddAlias() { return NotInRepository.Text("CalDateColumn.AddAlias"); }
    }
}
