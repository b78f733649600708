using System;

namespace DBUtility.WEBEditionName
{
    /// <summary>Text tests and SQL condition text of the web editions.</summary>
    internal static class StringHelper
    {
        public static bool IsEmpty(string value) { return string.IsNullOrEmpty(value); }

        public static bool IsNotNullOrWhiteSpace(string value) { return !string.IsNullOrWhiteSpace(value); }

        public static bool IsEqual(string a, string b) { return string.Equals(a, b); }

        public static string Format(string format, params object[] args) { return string.Format(format, args); }

        /// <summary>The value as text ("" for null and DBNull).</summary>
        public static string NullToString(object value) { return value == null || value is DBNull ? "" : value.ToString(); }

        public static string nvlStr(object value) { return NullToString(value); }

        /// <summary>
        /// parts = { where, field, value, operator }: the where text with " and field operator
        /// 'value'" added (LIKE matches the value anywhere); single quotes in value are doubled.
        /// </summary>
        public static string GetWhereSql(string[] parts)
        {
            string value = (parts[2] ?? "").Replace("'", "''");
            string op = (parts[3] ?? "").Trim();
            if (string.Equals(op, "LIKE", StringComparison.OrdinalIgnoreCase)) value = "%" + value + "%";
            return (parts[0] ?? "") + " and " + parts[1] + " " + op + " '" + value + "'";
        }

        /// <summary>ERPA8Top_98_3's goods filter text: the form it builds is not in this repository.</summary>
        public static string AddStrAndGetSingleStr(string where, string field, string value, string kind)
        {
            throw NotInRepository.Rule("StringHelper.AddStrAndGetSingleStr");
        }

        /// <summary>ERPA8Top_98_3's keyword (tag) filter from name/value pairs: the form it builds is not in this repository.</summary>
        public static string PackageString(string[] pairs)
        {
            throw NotInRepository.Rule("StringHelper.PackageString");
        }
    }
}
