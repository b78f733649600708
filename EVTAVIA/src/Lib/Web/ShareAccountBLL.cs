/*
 * Wraps the web edition's settlement (share) query, passing page, date and filter arguments
 * straight through and handing back its table.
 */
using System.Data;

namespace EVTAVIA.Controllers
{
    public class ShareAccountBLL
    {
        private readonly string systemName;

        public ShareAccountBLL(string systemName)
        {
            this.systemName = systemName;
        }

        /// <summary>The settlement (share) records of the export (edition GetShareAccountData) in the user's account set.</summary>
        public DataTable GetDataSet(string businessId, string beginDate, string endDate, string shareUser, string btypeId, string payStatus,
            ref int total, ref DataTable totals, int page, int pageSize, string dbName)
        {
            // The account set is LoginTicket.Current.DbName, not the dbName argument; total and
            // totals go by ref, so whatever the edition writes there reaches the caller.
            return Editions.Web().GetShareAccountData(businessId, beginDate, endDate, shareUser, btypeId, payStatus, ref total, ref totals, page, pageSize, LoginTicket.Current.DbName);
        }
    }
}
