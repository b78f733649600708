/*
 * Null-safe truncation of text to its first v characters; the DateTime overload first formats to
 * the 19-character yyyy-MM-dd HH:mm:ss text, so v = 10 keeps only the date part.
 */
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of PublicMethods that the phone classes call.</summary>
    internal static class PublicMethods
    {
        public static string MySubString(string startTime, int v)
        {
            // Null gives an empty string, text no longer than v comes back whole, and longer text
            // is cut: abcdef with v = 3 gives abc.
            return startTime == null || startTime.Length <= v ? startTime ?? "" : startTime.Substring(0, v);
        }

        public static string MySubString(DateTime startTime, int v)
        {
            return MySubString(startTime.ToString("yyyy-MM-dd HH:mm:ss"), v);
        }
    }
}
