namespace DBUtility.PhoneInterface
{
    /// <summary>Small helpers of the KHT product queries.</summary>
    internal static class PF
    {
        public static bool IsEmptyString(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsEquals(string a, string b)
        {
            return string.Equals(a, b);
        }

        /// <summary>The SQL text as it is sent: trimmed.</summary>
        public static string FormatSql(string sql)
        {
            return (sql ?? "").Trim();
        }

        /// <summary>No time-out set: the provider's default applies.</summary>
        public static void DBCommandTimeoutPara(ref int? timeout)
        {
            timeout = null;
        }
    }
}
