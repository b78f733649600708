namespace DBUtility.PhoneInterface
{
    /// <summary>The members of Log4netuntil that the phone classes use.</summary>
    internal static class Log4netuntil
    {
        internal static class Log4NetHelper
        {
            public static void Error(string message)
            {
                LogHelper.Error(message);
            }
        }
    }
}
