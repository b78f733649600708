/*
 * Writes web messages and exceptions to the log4net logger "WebLog" and serializes objects with
 * Json.NET defaults.
 */
using System;
using log4net;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public static class WebCmmUtility
    {
        private static readonly ILog log = LogManager.GetLogger("WebLog");

        public static void WebLog(string message)
        {
            log.Info(message);
        }

        public static string toJson(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        /// <summary>
        /// Logs the whole exception at error level but answers just its message.
        /// </summary>
        public static string GetSysException(Exception ex)
        {
            log.Error(ex);
            return ex.Message;
        }
    }
}
