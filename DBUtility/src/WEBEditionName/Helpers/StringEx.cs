using System;

namespace DBUtility.WEBEditionName
{
    internal static class StringEx
    {
/// <summary>1 when the value is given (not null, DBNull or empty text), else 0 (ElvaRex_3 adds a filter on 1).</summary>
        public static int IsDBNull(object value)
        {
            return IsMissing(value) ? 0 : 1;
        }

        private static bool IsMissing(object value)
        {
            return value == null || value == DBNull.Value || value.ToString().Length == 0;
        }

        public static string ToStr(object value)
        {
            return IsMissing(value) ? "" : value.ToString();
        }

        public static int ToInt(object value)
        {
            return Funcs.GetInt(value);
        }
    }
}
