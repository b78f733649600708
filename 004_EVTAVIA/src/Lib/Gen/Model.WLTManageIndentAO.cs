using EVTAVIA.Controllers;
using System;
using System.Data;

namespace Model
{
    public static class WLTManageIndentAO
    {
        public static DataTable getPeriodPromotion(string v1, string promotype, string v2)
        {
            throw Lacking.Of("WLTManageIndentAO.getPeriodPromotion");
        }

        public static bool InsertIntoPromo(string v1, string billNumberID, string v2, string billType, string v3)
        {
            return Editions.Web().InsertIntoPromo(billNumberID, v1, billType, v3);
        }

        public static void ClearPromo(string v1, string v2, string id, string billType, string v3)
        {
            Editions.Web().ClearPromo(v1, id, billType, v3);
        }

        public static void ClearPromoData(string v1, string v2, string billNumber, string billType, string v3)
        {
            throw Lacking.Of("WLTManageIndentAO.ClearPromoData");
        }

        public static DataTable GetPeriodPromotion(string v1, string btypeid, string billNid, int pagesize, int page, out int total, string v2, string billType, string v3)
        {
            throw Lacking.Of("WLTManageIndentAO.GetPeriodPromotion");
        }

        public static bool sp_WLT_IndentPriceManage(string v1, string price, string billnumberid, string v2, string billType, string v3)
        {
            throw Lacking.Of("WLTManageIndentAO.sp_WLT_IndentPriceManage");
        }
    }
}
