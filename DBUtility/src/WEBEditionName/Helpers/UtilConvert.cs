namespace DBUtility.WEBEditionName
{
    /// <summary>Conversions the web editions use.</summary>
    internal static class UtilConvert
    {
        /// <summary>True for null, "" or blanks.</summary>
        public static bool IsNull(string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        public static int ObjToInt(object value)
        {
            return Funcs.GetInt(value);
        }

        public static int ToInt(object value)
        {
            return Funcs.GetInt(value);
        }
    }
}
