using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Name replacing in SQL; the rule is not in this repository.</summary>
    internal static class StrHandle
    {
        public static string StrRepalceName(object value) { throw NotInRepository.Rule("StrHandle.StrRepalceName"); }
    }
}
