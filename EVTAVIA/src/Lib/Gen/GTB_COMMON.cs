/*
 * Logging and message helpers. LogicLog writes through the log4net logger "LogicLog", and
 * LogicObject trims an exception's message.
 */
using System;
using log4net;

namespace EVTAVIA.Controllers
{
    public static class GTB_COMMON
    {
        public static class LogicLog
        {
            private static readonly ILog log = LogManager.GetLogger("LogicLog");

            public static void WriteErrorLog(object result, string message)
            {
                // Logs at Error level: the message, then the result as JSON, e.g. "save failed
                // {"code":0}". A null result is written as "null".
                log.Error(message + " " + Newtonsoft.Json.JsonConvert.SerializeObject(result));
            }
        }

        public static class LogicObject
        {
            public static string TrimMessage(Exception ex)
            {
                return ex.Message.Trim();
            }
        }
    }
}
