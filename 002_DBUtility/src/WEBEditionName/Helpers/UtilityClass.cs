namespace DBUtility.WEBEditionName
{
    internal static class UtilityClass
    {
        /// <summary>The parts as one string (null parts add nothing).</summary>
        public static string StrCat(params object[] parts)
        {
            return string.Concat(parts);
        }

        public static string StrCats(params object[] parts)
        {
            return string.Concat(parts);
        }
    }
}
