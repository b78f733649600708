/*
 * Writes exceptions to the log4net logger named "Exceptions" and hands back their message for the
 * page to show.
 */
using System;
using log4net;

namespace EVTAVIA.Controllers
{
    public static class Utility
    {
        private static readonly ILog log = LogManager.GetLogger("Exceptions");

        /// <summary>Logs the exception and answers its message.</summary>
        public static string ToLogExceptions(Exception ex)
        {
            log.Error(ex);
            return ex.Message;
        }
    }
}
