namespace DBUtility.WEBEditionName
{
    /// <summary>The session a context is opened for (WebEditionQueryProvider's contexts carry none of their own).</summary>
    internal static class LoggingSessionInfo
    {
        public static object CurrentUser { get { return null; } }
    }
}
