using EVTAVIA.Controllers;
using System;
using System.Data;

namespace Model
{
    public static class WLTManageIndentAO
    {
        public static void ClearPromoData(string v1, string v2, string billNumber, string billType, string v3)
        {
            throw Lacking.Of("WLTManageIndentAO.ClearPromoData");
        }

        /// <summary>One page of a time-slot promotion bill's products (edition GetPromoPtype) in the user's account set.</summary>
        public static DataTable GetPeriodPromotion(string v1, string btypeid, string billNid, int pagesize, int page, out int total, string v2, string billType, string v3)
        {
            total = 0;
            return Editions.Web().GetPromoPtype(btypeid, billNid, pagesize, page, ref total, LoginTicket.Current.DbName, billType, v3);
        }
    }
}
