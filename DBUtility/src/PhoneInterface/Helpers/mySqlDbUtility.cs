namespace DBUtility.PhoneInterface
{
    /// <summary>SQL text of the 12.0 edition's receivable reports.</summary>
    internal static class mySqlDbUtility
    {
        /// <summary>The text <paramref name="format"/> with its {0}, {1}, ... filled in.</summary>
        public static string GetString(string format, params object[] args)
        {
            return string.Format(format, args);
        }

        /// <summary>A date condition added to a filter (how it is built is not in this repository).</summary>
        public static string Where(string filter, string defaultValue, string value, string comparison)
        {
            throw NotInRepository.Rule("mySqlDbUtility.Where");
        }
    }
}
