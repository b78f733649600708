namespace ClassLibraryMD
{
    public static class VersionUtils
    {
        /// <summary>Compares dotted versions part by part: below 0, 0 or above 0.</summary>
        public static int CompareVersion(string left, string right)
        {
            return System.Version.Parse(left.Trim()).CompareTo(System.Version.Parse(right.Trim()));
        }
    }
}
