using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Joining of SQL pieces.</summary>
    internal static class VALROTECCommon
    {
        public static string joinStr(string[] parts) { return string.Join(",", parts); }
    }
}
