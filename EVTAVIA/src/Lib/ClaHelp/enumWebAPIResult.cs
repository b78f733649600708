namespace ClaHelp
{
    /// <summary>The result of an ordering-service API call.</summary>
    public enum enumWebAPIResult
    {
        执行失败 = 0,
        成功 = 1,
        执行成功 = 2
    }

    public static class EnumWebAPIResultExtensions
    {
        public static int GetEnumInt(this enumWebAPIResult value)
        {
            return (int)value;
        }
    }
}
