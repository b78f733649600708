namespace DBUtility.WEBEditionName
{
    internal static class ConvertTool
    {
        /// <summary>The whole number of a value; 0 when it is none.</summary>
        public static int ToInt(object value)
        {
            return Funcs.GetInt(value);
        }
    }
}
