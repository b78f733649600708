/*
 * Writes a title and a message, joined by one space, at Error level to the log4net logger named
 * "NLog".
 */
using log4net;

namespace EVTAVIA.Controllers
{
    public static class NLogHelper
    {
        private static readonly ILog log = LogManager.GetLogger("NLog");

        public static void LogWriteString(string title, string message)
        {
            log.Error(title + " " + message);
        }
    }
}
