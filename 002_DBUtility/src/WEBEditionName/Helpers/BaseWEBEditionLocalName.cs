using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Local date texts of ERPA8Top_98_3; the format is not in this repository.</summary>
    internal static class BaseWEBEditionLocalName
    {
        public static string FunWEBEditionLocalName(DateTime time, string kind) { throw NotInRepository.Rule("BaseWEBEditionLocalName.FunWEBEditionLocalName"); }
    }
}
