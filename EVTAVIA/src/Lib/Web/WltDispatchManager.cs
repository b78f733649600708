using System.Data;
using DBUtility;

namespace EVTAVIA.Controllers
{
    public static class WltDispatchManager
    {
        /// <summary>A page of the transport plans of the export (edition GetDispatchPercentageList, the list the export repeats).</summary>
        public static DataTable GetScheduledPage(DbContext context, string beginDate, string endDate, string dispatchUserId, int page, int pageSize, string departmentId, out int total)
        {
            total = 0;
            return Editions.Web().GetDispatchPercentageList(beginDate, endDate, dispatchUserId, page, pageSize, LoginTicket.Current.DbName, ref total);
        }
    }
}
