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

        public static DataTable GetPeriodPromotion(string v1, string btypeid, string billNid, int pagesize, int page, out int total, string v2, string billType, string v3)
        {
            throw Lacking.Of("WLTManageIndentAO.GetPeriodPromotion");
        }
    }
}
