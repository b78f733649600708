using System;

namespace ClassLibraryMD
{
    public static class ValueUtils
    {
        /// <summary>A database value as text; null and DBNull give "".</summary>
        public static string ConvertToString(object value)
        {
            return value == null || value == DBNull.Value ? string.Empty : value.ToString();
        }
    }
}
