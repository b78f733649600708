using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public static class bBillTypeId
    {
        public static DataTable GetPtypeByPtypeID(string v, string btypeid, string acctid)
        {
            throw Lacking.Of("bBillTypeId.GetPtypeByPtypeID");
        }

        public static DataTable GetPromoptype(string v, string billNid, string acctid)
        {
            throw Lacking.Of("bBillTypeId.GetPromoptype");
        }

        public static DataTable GetPromoGive(string v, out int rowCount, string btypeid, string billNid, int pagesize, int page, string acctid, string billType, string useriscs)
        {
            throw Lacking.Of("bBillTypeId.GetPromoGive");
        }

        public static bool delPromoPtype_List(string v, string typeid, string billnumberid, string acctid, string username, string useriscs)
        {
            throw Lacking.Of("bBillTypeId.delPromoPtype_List");
        }

        public static bool Import_PromoGive(string v, string userid, string staDate, string endDate, string acctid)
        {
            throw Lacking.Of("bBillTypeId.Import_PromoGive");
        }

        public static bool SetPtypeqty(string v, string pqty, string billnumberid, string acctid)
        {
            throw Lacking.Of("bBillTypeId.SetPtypeqty");
        }

        public static DataTable GetPromoGive(string v, string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, string saleitemid, string promoName, int pageSize, int page, out int rowCount, string acctid)
        {
            throw Lacking.Of("bBillTypeId.GetPromoGive");
        }

        public static bool SetQty(string v, string qty, string acctid, string useriscs)
        {
            throw Lacking.Of("bBillTypeId.SetQty");
        }

        public static bool SetPromoptype_List(string v, string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string acctid, string username, string useriscs)
        {
            throw Lacking.Of("bBillTypeId.SetPromoptype_List");
        }
    }
}
