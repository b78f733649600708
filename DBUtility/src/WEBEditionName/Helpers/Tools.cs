/*
 * Tests whether text parses as a date, using DateTime.TryParse.
 */
using System;

namespace DBUtility.WEBEditionName
{
    internal static class Tools
    {
        public static class DateTimeHelper
        {
            /// <summary>Whether the text reads as a date.</summary>
            public static bool IsDate(string value)
            {
                DateTime d;
                // Parsing follows the current culture; null or empty text gives false.
                return DateTime.TryParse(value, out d);
            }
        }
    }
}
