using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Rights inquiry of ElvaRex_3; the rule is not in this repository.</summary>
    internal static class FuUtils
    {
        public static string CompetenceInquire(string userCode, string fullName) { throw NotInRepository.Rule("FuUtils.CompetenceInquire"); }
    }
}
