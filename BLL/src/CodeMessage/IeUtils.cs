using System;

namespace BLL.CodeMessage
{
    /// <summary>Conversions of table values.</summary>
    public static class IeUtils
    {
        public static int TDToInt(object value)
        {
            int result;
            return int.TryParse(TDToStr(value), out result) ? result : 0;
        }

        /// <summary>The text of a value; null and DBNull give "".</summary>
        public static string TDToStr(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }
    }
}
