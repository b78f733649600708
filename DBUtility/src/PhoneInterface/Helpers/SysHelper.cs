/*
 * Logs caught values through LogHelper.Error: each value becomes text via ToNonNullString, two
 * values are joined by one space, and v is passed through unchanged.
 */
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of SysHelper that the phone classes call.</summary>
    internal static class SysHelper
    {
        public static void WriteCatch(object value, string v)
        {
            LogHelper.Error(value.ToNonNullString(), v);
        }

        public static void WriteCatch(object value1, object value2, string v)
        {
            LogHelper.Error(value1.ToNonNullString() + " " + value2.ToNonNullString(), v);
        }
    }
}
