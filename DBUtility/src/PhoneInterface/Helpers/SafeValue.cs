using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>Values read without failing: null, DBNull and unreadable text give a default.</summary>
    internal static class SafeValue
    {
        /// <summary>The text of a value; null and DBNull give "".</summary>
        public static string SafeString(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>The value as a whole number; 0 when it is none.</summary>
        public static int SafeInt(object value)
        {
            return SafeInt(value, 0);
        }

        /// <summary>The value as a whole number; <paramref name="defaultValue"/> when it is none.</summary>
        public static int SafeInt(object value, int defaultValue)
        {
            int result;
            return int.TryParse(SafeString(value).Trim(), out result) ? result : defaultValue;
        }
    }
}
