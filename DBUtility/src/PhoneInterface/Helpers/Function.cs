/*
 * Converts loosely typed values to numbers, falling back to zero instead of throwing.
 */
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The members of Function that the phone classes use.</summary>
    internal static class Function
    {
        internal static class Common
        {
            public static int ConvertToInt32(object value)
            {
                int result;
                // Null, DBNull, blank text, "12.5" and out-of-range text such as "3000000000" all
                // give 0, while " 12 " trims to 12.
                return value != null && value != DBNull.Value && int.TryParse(value.ToString().Trim(), out result) ? result : 0;
            }

            public static decimal ConvertToDecimal(object value)
            {
                decimal result;
                return value != null && value != DBNull.Value && decimal.TryParse(value.ToString().Trim(), out result) ? result : 0m;
            }
        }
    }
}
