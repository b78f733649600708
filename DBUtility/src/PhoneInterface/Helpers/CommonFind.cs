namespace DBUtility.PhoneInterface
{
    internal static class CommonFind
    {
        /// <summary>The SQL text with each <paramref name="placeholder"/> replaced by <paramref name="value"/>.</summary>
        public static string FormatSqlStr(string sql, string placeholder, string value)
        {
            return (sql ?? "").Replace(placeholder, value ?? "");
        }

        /// <summary>
        /// As the three-argument form; with <paramref name="ignoreCase"/> the placeholder matches in
        /// any case.
        /// </summary>
        public static string FormatSqlStr(string sql, string placeholder, string value, bool ignoreCase)
        {
            if (!ignoreCase) return FormatSqlStr(sql, placeholder, value);
            return System.Text.RegularExpressions.Regex.Replace(sql ?? "", System.Text.RegularExpressions.Regex.Escape(placeholder), (value ?? "").Replace("$", "$$"), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }
    }
}
