using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Text tests.</summary>
    internal static class Toolslib
    {
        internal static class Fun { public static bool IsGuid(string value) { Guid g; return Guid.TryParse(value, out g); } }
    }
}
