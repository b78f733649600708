using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Logging of WebEditionQueryProvider's SQL; the rule is not in this repository.</summary>
    internal static class BaseBll
    {
        public static object WriteToLog(string connection, string sql) { throw NotInRepository.Rule("BaseBll.WriteToLog"); }

        /// <summary>The text handed back for an exception: its message.</summary>
        public static string ShowMsg(System.Exception ex) { return ex.Message; }
    }
}
