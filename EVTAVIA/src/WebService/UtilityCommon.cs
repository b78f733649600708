namespace Utility
{
    public static class Common
    {
        /// <summary>The value as a whole number, 0 when it is none.</summary>
        public static int ObjToInt(object value)
        {
            int n;
            return value != null && int.TryParse(value.ToString().Trim(), out n) ? n : 0;
        }
    }
}
