/*
 * Conversions that accept null and DBNull, a string.Format wrapper for SQL text, and two platform
 * codes.
 */
using System;

namespace DBUtility.PhoneInterface
{
    internal static class SFormat
    {
        internal static class SafeConvert
        {
            public static int ToInt(object value)
            {
                int result;
                // Trims before parsing; null, DBNull, empty text and non-integer text such as
                // "1.5" all give 0, so a 0 result cannot tell a failed read from a real zero.
                return value != null && value != DBNull.Value && int.TryParse(value.ToString().Trim(), out result) ? result : 0;
            }

            public static string ToString(object value)
            {
                return value == null || value == DBNull.Value ? "" : value.ToString();
            }
        }

        internal static class SqlString
        {
            /// <summary>string.Format of a SQL text.</summary>
            public static string Format(string format, params object[] args)
            {
                // Arguments are inserted as plain text with no quoting, and literal braces in the
                // format must be doubled.
                return string.Format(format, args);
            }
        }

        /// <summary>Platform codes (the number in each name).</summary>
        internal static class SystemConst
        {
            public static string PlatformType0includeCash { get { return "0"; } }
            public static string PlatformType1includeOther { get { return "1"; } }
        }
    }
}
