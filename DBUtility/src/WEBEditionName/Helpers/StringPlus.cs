namespace DBUtility.WEBEditionName
{
    /// <summary>String tests and conversions the web editions use.</summary>
    internal static class StringPlus
    {
        /// <summary>The length of value, 0 for null.</summary>
        public static int GetStrLen(string value)
        {
            return value == null ? 0 : value.Length;
        }

        public static bool IsNullOrEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsNullOrWhiteSpace(string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        /// <summary>True when value holds something besides blanks.</summary>
        public static bool IsTrimNotEmptyOrNull(string value)
        {
            return !string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// WebEditionQueryProvider's photo-link query from its slots (file types, link base,
        /// report path, customer id, link column); the statement it fills is not in this repository.
        /// </summary>
        public static string SqlReplace(string[] slots)
        {
            throw NotInRepository.Rule("StringPlus.SqlReplace");
        }

        /// <summary>value as text; defaultValue for null or DBNull.</summary>
        public static string obj2Str(object value, string defaultValue)
        {
            return value == null || value is System.DBNull ? defaultValue : value.ToString();
        }
    }
}
