/*
 * Logs each exception at error level to the log4net logger named WLTLog, then hands the
 * exception's message back to the caller.
 */
using System;
using log4net;

namespace EVTAVIA.Controllers
{
    public static class WLTLog
    {
        private static readonly ILog log = LogManager.GetLogger("WLTLog");

        /// <summary>Logs the exception and answers its message.</summary>
        public static string GetexceptionW(Exception ex)
        {
            log.Error(ex);
            return ex.Message;
        }
    }
}
