using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL texts of ElvaRex_3's sales reports; not in this repository, each fails naming itself.</summary>
    internal static class SQLPublicUtils
    {
        public static string SelectFunction_GetPtypeSaleToalRetailerData(params object[] args) { return NotInRepository.Text("SQLPublicUtils.SelectFunction_GetPtypeSaleToalRetailerData"); }
    }
}
