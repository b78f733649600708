namespace DBUtility
{
    internal static class ActionDataParsing
    {
        /// <summary>The whole number in the text; 0 when it is none.</summary>
        public static int StringToInt(string value)
        {
            int i;
            return int.TryParse((value ?? "").Trim(), out i) ? i : 0;
        }
    }
}
