namespace DBUtility.PhoneInterface
{
    /// <summary>The members of Log that the phone classes use.</summary>
    internal static class Log
    {
        public static void Error(string context, string message)
        {
            LogHelper.Error(context, message);
        }
    }
}
