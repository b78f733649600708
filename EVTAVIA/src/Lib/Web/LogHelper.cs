using System;
using log4net;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// The controllers' log (log4net). BLL and DBUtility each have a LogHelper; in the controllers'
    /// namespace this one is found first, with the members the actions call.
    /// </summary>
    public static class LogHelper
    {
        private static readonly ILog log = LogManager.GetLogger("Controllers");

        public static void WriteLog(params string[] parts)
        {
            log.Info(string.Join(" ", parts));
        }

        public static void WriteErrorLog(string message)
        {
            log.Error(message);
        }

        public static void Log(Type source, string title, string message)
        {
            LogManager.GetLogger(source).Error(title + " " + message);
        }
    }
}
