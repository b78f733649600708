namespace DBUtility.WEBEditionName
{
    internal static class CommonFun
    {
        public static bool StringIsNullOrEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>Whether value is a whole number, or (allowEmpty) empty.</summary>
        public static bool NewIsNumberNull(string value, bool allowEmpty)
        {
            if (string.IsNullOrEmpty(value)) return allowEmpty;
            long n;
            return long.TryParse(value.Trim(), out n);
        }

        /// <summary>The parts as one string.</summary>
        public static string StringJoin(string[] parts)
        {
            return string.Concat(parts);
        }
    }
}
