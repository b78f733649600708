/*
 * Formats the date by the given pattern in the current culture; the date passed by ref is never
 * changed.
 */
using System;

namespace OMS.Common.Helper
{
    public static class commondate
    {
        public static string DateTimeToStrDate(ref DateTime value, string format)
        {
            return value.ToString(format);
        }
    }
}
