using DBUtility;

namespace Holders
{
    /// <summary>LogHelper.Error with the same arguments.</summary>
    public static class LogWriter
    {
        public static void Error(string apiMethodName, string content) => LogHelper.Error(apiMethodName, content);
        public static void Info(string editionName, string apiMethodName, string content) => LogHelper.Error(editionName, apiMethodName, content);
    }
}
