namespace ClassLibraryMD
{
    public static class StringUtils
    {
        /// <summary>A time-out in seconds, passed on as it is.</summary>
        public static int strconvertint(int seconds)
        {
            return seconds;
        }

        /// <summary>An array of the given number of empty slots.</summary>
        public static string[] strConvertArray(int length)
        {
            return new string[length];
        }
    }
}
