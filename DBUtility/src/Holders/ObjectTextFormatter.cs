/*
 * Turns values into text: Convert.ToString for one value, string.Concat for two, and null becomes
 * empty in both.
 */
using System;

namespace Holders
{
    public static class ObjectTextFormatter
    {
        public static string Format(object value) => Convert.ToString(value);

        public static string Format(object value1, object value2) => string.Concat(value1, value2);
    }
}
