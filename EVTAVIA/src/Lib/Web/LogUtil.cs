/*
 * Writes system messages to the log4net logger named "SysLog".
 */
using log4net;

namespace EVTAVIA.Controllers
{
    public static class LogUtil
    {
        private static readonly ILog log = LogManager.GetLogger("SysLog");

        public static void SysLog(string message)
        {
            // Every message is logged at Error level.
            log.Error(message);
        }
    }
}
