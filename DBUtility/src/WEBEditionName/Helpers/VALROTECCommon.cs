using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Joining of SQL pieces.</summary>
    internal static class VALROTECCommon
    {
        public static string joinStr(string[] parts) { return string.Join(",", parts); }

        /// <summary>An array of count empty strings (the pieces of a statement filled in order).</summary>
        public static string[] InitArray(int count)
        {
            string[] parts = new string[count];
            for (int i = 0; i < count; i++) parts[i] = "";
            return parts;
        }
    }
}
