using System;
using System.Data;
using DBUtility;

namespace EVTAVIA.Controllers
{
    public static class WltDispatchManager
    {
        /// <summary>A page of the transport plans: the query is not in this repository.</summary>
        public static DataTable GetScheduledPage(DbContext context, string beginDate, string endDate, string dispatchUserId, int page, int pageSize, string departmentId, out int total)
        {
            throw new NotSupportedException("WltDispatchManager.GetScheduledPage: the transport-plan query is not in this repository");
        }
    }
}
