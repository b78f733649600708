using System;

namespace DBUtility.PhoneInterface
{
    internal static class ConvertHelper
    {
        /// <summary>The whole number in a value; 0 when it is none.</summary>
        public static int ToInt(object value)
        {
            int result;
            return value != null && int.TryParse(value.ToString().Trim(), out result) ? result : 0;
        }

        /// <summary>The text of a value ("" for null).</summary>
        public static string ConvertString(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }
    }
}
