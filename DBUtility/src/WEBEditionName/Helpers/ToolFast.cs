namespace DBUtility.WEBEditionName
{
    internal static class ToolFast
    {
        /// <summary>The parts as one string (null parts add nothing).</summary>
        public static string GetString(params object[] parts)
        {
            return string.Concat(parts);
        }

        public static string[] GetNewArr(int length)
        {
            return new string[length];
        }

        /// <summary>" and column='value'" with the value's quotes doubled; "" for an empty value.</summary>
        public static string BaseFilterStr(string column, string value)
        {
            return string.IsNullOrEmpty(value) ? "" : " and " + column + "='" + value.Replace("'", "''") + "'";
        }
    }
}
