namespace DBUtility.WEBEditionName
{
    /// <summary>Arrays and texts for ERPA8Top_98_3's SQL building.</summary>
    internal static class Msg
    {
        public static string[] fsstring(int length)
        {
            return new string[length];
        }

        public static object[] fsobj(int length)
        {
            return new object[length];
        }

        /// <summary>The text as given.</summary>
        public static string returnstr(string text)
        {
            return text;
        }
    }
}
