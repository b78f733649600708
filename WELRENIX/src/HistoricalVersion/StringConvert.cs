using System;

namespace WELRENIX.HistoricalVersion
{
    public static class StringConvert
    {
        public static bool Equal(string a, string b)
        {
            return string.Equals(a, b);
        }

        /// <summary>The code's own text codec; it is not in this repository.</summary>
        public static string StringXOr(string text, string key)
        {
            throw new NotSupportedException("StringConvert.StringXOr: the codec is not in this repository.");
        }
    }
}
