using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>String tests of ElvaRex_3.</summary>
    internal static class StringTool
    {
        public static bool StrEquals(string a, string b) { return string.Equals(a, b); }
        /// <summary>Whether the value is one of the comma-separated items.</summary>
        public static bool InArray(string value, string items) { return Array.IndexOf((items ?? "").Split(','), value) >= 0; }
    }
}
