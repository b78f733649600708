/*
 * Converts text to DateTime with Convert.ToDateTime; a DateTime passes through unchanged.
 */
using System;

namespace Holders
{
    public static class DateStringFormatter
    {
        public static DateTime Format(string value) => Convert.ToDateTime(value);

        public static DateTime Format(DateTime value) => value;
    }
}
