namespace DBUtility.WEBEditionName
{
    internal static class CommonName
    {
        /// <summary>value for a quoted SQL literal: single quotes doubled, null as "".</summary>
        public static string SafeStr(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
