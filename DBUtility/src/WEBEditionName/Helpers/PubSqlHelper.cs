using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Bill-check SQL of ERPA8Top_98_3; not in this repository.</summary>
    internal static class PubSqlHelper
    {
        public static string GetBillCheckSourceSql(params object[] args) { return NotInRepository.Text("PubSqlHelper.GetBillCheckSourceSql"); }
    }
}
