using System.Data;

namespace EVTAVIA.Controllers
{
    /// <summary>The period promotion rules, read through the edition class of the request.</summary>
    public static class WLTPeriodPromoRuleBLL
    {
        /// <summary>One page of promotion rules (edition GetPromoRule) in the signed-in user's account set; gSID and userName identify the caller only.</summary>
        public static DataTable GetStocks(string gSID, string ptypeId, string btypeid, string strDateLD, string endDateLD, string strDateCX, string endDateCX, string name, int pageSize, int page, out int totalSize, string userName)
        {
            int count = 0;
            DataTable table = Editions.Web().GetPromoRule(ptypeId, btypeid, strDateLD, endDateLD, strDateCX, endDateCX, name, pageSize, page, ref count, LoginTicket.Current.DbName);
            totalSize = count;
            return table;
        }
    }
}
