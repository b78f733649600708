/*
 * Passes customer-card queries to the edition object that Editions.Web picks from the user's
 * EditionName, and runs them on user.DbName. The connectionString argument is never read, and
 * counts and titles come back through the edition call's ref parameters.
 */
using System.Data;
using EVTAVIA.Controllers;

namespace BD.BLL
{
    /// <summary>Customer-card queries of the user's ERP edition.</summary>
    public static class DataQueryBLLSP
    {
        public static DataTable GetCustomerCardCopyInfo(string connectionString, string begindate, string enddate, string btypeid, string loginid, int pageSize, int page, out int totalCount, LoginTicket user)
        {
            // An out parameter must be assigned before it can be passed by ref, so it starts at 0.
            totalCount = 0;
            return Editions.Web(user.EditionName).GetCustomerCard(begindate, enddate, btypeid, loginid, pageSize, page, ref totalCount, user.DbName);
        }

        public static DataTable GetCustomerCardStat1(string connectionString, string where, out DataTable title, LoginTicket user)
        {
            title = new DataTable();
            return Editions.Web(user.EditionName).GetCustomerCardStat(where, ref title, user.DbName);
        }
    }
}
