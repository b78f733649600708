using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Text tests.</summary>
    internal static class Toolslib
    {
        internal static class Fun
        {
            public static bool IsGuid(string value) { Guid g; return Guid.TryParse(value, out g); }

            /// <summary>The @CarLoadBillID argument of cust_GetSourceBillStatusInfo.</summary>
            public static object SqlZert(string carLoadBillID) { return new { CarLoadBillID = carLoadBillID }; }
        }

        internal static class StrUtility
        {
            /// <summary>The parts joined with the separator (null parts as "").</summary>
            public static string JoinArray(string separator, string[] parts) { return string.Join(separator, parts); }
        }
    }
}
