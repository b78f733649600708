using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Encoding of type names; the rule is not in this repository.</summary>
    internal static class SecreHelper
    {
        public static string Encode(string text) { throw NotInRepository.Rule("SecreHelper.Encode"); }
    }
}
