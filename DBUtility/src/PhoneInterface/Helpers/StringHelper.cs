namespace DBUtility.PhoneInterface
{
    internal static class StringHelper
    {
        public static bool isStringEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>True when the two texts are equal (<paramref name="ignoreCase"/>: case ignored).</summary>
        public static bool isEqual(string a, string b, bool ignoreCase)
        {
            return string.Equals(a, b, ignoreCase ? System.StringComparison.OrdinalIgnoreCase : System.StringComparison.Ordinal);
        }

        /// <summary>True when the text is not empty and differs from <paramref name="other"/>.</summary>
        public static bool isStringNE(string value, string other)
        {
            return !string.IsNullOrEmpty(value) && value != other;
        }

        public static string JoinStrings(string[] parts)
        {
            return string.Concat(parts);
        }

        public static bool IsNullOrEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>True for null, DBNull and a value whose text is empty (a scalar query's result).</summary>
        public static bool IsNullOrEmpty(object value)
        {
            return value == null || value == System.DBNull.Value || value.ToString().Length == 0;
        }

        public static bool Eq(string a, string b)
        {
            return a == b;
        }
    }
}
