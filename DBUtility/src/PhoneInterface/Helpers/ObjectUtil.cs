using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>Values read without failing (the 12.0 edition's colour and size numbers, the report settings).</summary>
    internal static class ObjectUtil
    {
        /// <summary>The value as a whole number; 0 when it is none (null, DBNull, text that is no number).</summary>
        public static int ObjectToInt(object value)
        {
            int result;
            return int.TryParse(GetString(value).Trim(), out result) ? result : 0;
        }

        /// <summary>The text of a value; null and DBNull give "".</summary>
        public static string GetString(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }
    }
}
