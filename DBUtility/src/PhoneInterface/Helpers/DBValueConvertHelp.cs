using System;

namespace DBUtility.PhoneInterface
{
    internal static class DBValueConvertHelp
    {
        /// <summary>The text of a database value; null and DBNull give "".</summary>
        public static new string ToString(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }
    }
}
