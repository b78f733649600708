using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Sale types; the rule is not in this repository.</summary>
    internal static class SaleTypeAPI
    {
        public static bool SaleTypeNameIsTeam(string name) { throw NotInRepository.Rule("SaleTypeAPI.SaleTypeNameIsTeam"); }
    }
}
