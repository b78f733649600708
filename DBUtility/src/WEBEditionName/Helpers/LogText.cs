namespace DBUtility
{
    /// <summary>The bill-type helper's log (LogHelper's error log).</summary>
    internal static class LogText
    {
        public static void LogWrite(string message)
        {
            LogHelper.Error(message);
        }
    }
}
