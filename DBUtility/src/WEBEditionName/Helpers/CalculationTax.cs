using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Gross-profit SQL of ElvaRex_3; the rule is not in this repository.</summary>
    internal static class CalculationTax
    {
        public static string GetGrossProfit(string sales, string cost) { throw NotInRepository.Rule("CalculationTax.GetGrossProfit"); }
    }
}
