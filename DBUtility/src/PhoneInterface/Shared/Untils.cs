using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>Value conversions.</summary>
    public static class Untils
    {
        /// <summary>The text of a value; null and DBNull give "".</summary>
        public static string ObjToStr(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }
    }
}
