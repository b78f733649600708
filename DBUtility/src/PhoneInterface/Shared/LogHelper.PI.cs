using System;

namespace DBUtility
{
    public partial class LogHelper
    {
        /// <summary>Logs an error of a phone job: the method's name and the message, to the "logError" logger.</summary>
        public static void DoMDLog(string methodName, string content)
        {
            logError.Error(methodName + " " + content);
        }

        /// <summary>Logs an error of a phone job with the request it served and the exception.</summary>
        public static void LogError(string request, string title, Exception ex)
        {
            logError.Error(title + " " + request, ex);
        }

        /// <summary>Logs an exception's message of a phone job.</summary>
        public static void WriteExceptionLog(string content)
        {
            logError.Error(content);
        }
    }
}
