namespace DBUtility.WEBEditionName
{
    internal static class CommonFun
    {
        public static bool StringIsNullOrEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>The parts as one string.</summary>
        public static string StringJoin(string[] parts)
        {
            return string.Concat(parts);
        }
    }
}
