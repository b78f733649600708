namespace DBUtility.WEBEditionName
{
    /// <summary>Conversions and comparisons the web editions use.</summary>
    internal static class Funcs
    {
        /// <summary>value as text, "" for null or DBNull.</summary>
        public static string GetString(object value)
        {
            return value == null || value is System.DBNull ? "" : value.ToString();
        }

        /// <summary>value as a number, 0 for null, DBNull or text that is not one.</summary>
        public static int GetInt(object value)
        {
            int result;
            return int.TryParse(GetString(value).Trim(), out result) ? result : 0;
        }

        /// <summary>Equality of two strings, ignoring case.</summary>
        public static bool IsStringEqual(string a, string b)
        {
            return string.Equals(a, b, System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>value for a quoted SQL literal: single quotes doubled, null as "".</summary>
        public static string StrSafe(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
