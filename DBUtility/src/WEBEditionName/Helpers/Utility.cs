namespace DBUtility.WEBEditionName
{
    /// <summary>Conversions and formatting the web editions use.</summary>
    internal static class Utility
    {
        /// <summary>value as a number, 0 for null, DBNull or text that is not one.</summary>
        public static int ToInt(object value)
        {
            return Funcs.GetInt(value);
        }

        /// <summary>The text of a value; "" for null and DBNull.</summary>
        public static string ToString(object value)
        {
            return Funcs.GetString(value);
        }

        public static bool CompareStr(string a, string b)
        {
            return string.Equals(a, b);
        }

        /// <summary>1 when value holds something besides blanks, else 0.</summary>
        public static object IsNotEmpty(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? 0 : 1;
        }

        /// <summary>string.Format of the text of format with args.</summary>
        public static string Format(object format, params object[] args)
        {
            return string.Format(Funcs.GetString(format), args);
        }
    }
}
