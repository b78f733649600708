using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public static class bBillTypeId
    {
        public static DataTable GetPtypeByPtypeID(string v, string btypeid, string acctid)
        {
            return Editions.Web().GetPtypeByPtypeID(btypeid, v);
        }

        public static DataTable GetPromoptype(string v, string billNid, string acctid)
        {
            return Editions.Web().GetPromoPtype(billNid, v);
        }

        public static DataTable GetPromoGive(string v, out int rowCount, string btypeid, string billNid, int pagesize, int page, string acctid, string billType, string useriscs)
        {
            throw Lacking.Of("bBillTypeId.GetPromoGive");
        }

        public static bool delPromoPtype_List(string v, string typeid, string billnumberid, string acctid, string username, string useriscs)
        {
            return Editions.Web().delPromoPtype_List(typeid, billnumberid, v, username, useriscs);
        }

        public static bool Import_PromoGive(string v, string userid, string staDate, string endDate, string acctid)
        {
            return Editions.Web().ImportWaysOfGivingData(userid, staDate, endDate, v);
        }

        public static bool SetPtypeqty(string v, string pqty, string billnumberid, string acctid)
        {
            return Editions.Web().SetPtypeqty(pqty, billnumberid, v);
        }

        public static DataTable GetPromoGive(string v, string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, string saleitemid, string promoName, int pageSize, int page, out int rowCount, string acctid)
        {
            rowCount = 0;
            return Editions.Web().GetPromoGive(ptypeId, strDateLD, endDateLD, strDateCX, endDateCX, saleitemid, promoName, pageSize, page, ref rowCount, v);
        }

        public static bool SetQty(string v, string qty, string acctid, string useriscs)
        {
            return Editions.Web().SetQty(qty, v, useriscs);
        }

        public static bool SetPromoptype_List(string v, string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string acctid, string username, string useriscs)
        {
            return Editions.Web().SetPromoptype_List(typeid, fieldValue, fieldName, fieldValue2, fieldName2, v, username, useriscs);
        }
    }
}
