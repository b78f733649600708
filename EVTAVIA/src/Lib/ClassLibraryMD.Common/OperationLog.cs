/*
 * Writes car-load bill history as log4net Info entries on the "OperationLog" logger, which
 * PublicRet_ser also writes to.
 */
using log4net;

namespace ClassLibraryMD.Common
{
    /// <summary>The operation history of the car-load bills (log4net).</summary>
    public static class OperationLog
    {
        private static readonly ILog log = LogManager.GetLogger("OperationLog");

        public static void SaveHistoryComment(string token, string title, string comment, string billNumber, string connectionString)
        {
            // token and connectionString are not used, so only the bill, title and comment reach
            // the log.
            log.Info(string.Format("bill={0} title={1} comment={2}", billNumber, title, comment));
        }
    }
}
