/*
 * IsEmpty is true for both null and "", while text made only of whitespace counts as not empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Text tests of PunchListQuery.</summary>
    internal static class HelpList
    {
        internal static class StringHelper { public static bool IsEmpty(string value) { return string.IsNullOrEmpty(value); } }
    }
}
