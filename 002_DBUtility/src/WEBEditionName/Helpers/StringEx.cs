using System;

namespace DBUtility.WEBEditionName
{
    internal static class StringEx
    {
        /// <summary>Whether the value is null, DBNull or empty text.</summary>
        public static bool IsDBNull(object value)
        {
            return value == null || value == DBNull.Value || value.ToString().Length == 0;
        }

        public static string ToStr(object value)
        {
            return IsDBNull(value) ? "" : value.ToString();
        }

        public static int ToInt(object value)
        {
            return Funcs.GetInt(value);
        }
    }
}
