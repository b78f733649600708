using System;

namespace ClassLibraryMD
{
    public static class clsString
    {
        /// <summary>A value as trimmed text; null and DBNull give "".</summary>
        public static string NulToStr(object value)
        {
            return value == null || value == DBNull.Value ? string.Empty : value.ToString().Trim();
        }
    }
}
