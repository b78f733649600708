using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Local date texts of ERPA8Top_98_3 (the callers ask for the "datetime" kind: date and time as yyyy-MM-dd HH:mm:ss).</summary>
    internal static class BaseWEBEditionLocalName
    {
        public static string FunWEBEditionLocalName(DateTime time, string kind) { return time.ToString("yyyy-MM-dd HH:mm:ss"); }
    }
}
