/*
 * Writes one info line for each page query to the log4net logger named AccessRecords.
 */
using System.Data;
using log4net;

namespace OMSAppliction.Log4Net
{
    /// <summary>The access log of the query pages (log4net).</summary>
    public static class AccessRecords
    {
        private static readonly ILog log = LogManager.GetLogger("AccessRecords");

        public static void findRepairFormInfo(string dbName, string userId, string userName, int pageId, DataTable result)
        {
            // A null result logs rows=0; for example, a line reads db=d1 user=u1 (7) page=3
            // rows=12.
            log.Info(string.Format("db={0} user={1} ({2}) page={3} rows={4}", dbName, userName, userId, pageId, result == null ? 0 : result.Rows.Count));
        }
    }
}
