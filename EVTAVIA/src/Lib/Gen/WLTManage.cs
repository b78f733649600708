/*
 * Promotion bill operations for the management pages: entering and leaving check states, adding or
 * editing a promotion, setting its state, and listing years, commodities and customers. Only
 * GetNoClient does work. It asks the request's web edition for one page of a bill's customers, in
 * the account set named by the signed-in user's ticket. Every other method throws the exception
 * Lacking.Of gives for its name.
 */
using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public static class WLTManage
    {
        public static bool ExitCheckState(string v1, string v2, string billnumberId, string checkCommitType, string v3)
        {
            throw Lacking.Of("WLTManage.ExitCheckState");
        }

        public static bool CheckState(string v1, string billnumberId, string v2, string checkCommitType, string v3)
        {
            throw Lacking.Of("WLTManage.CheckState");
        }

        public static bool AddOrEditPromo(string v1, string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string saleitem, string txtbfullname, string rsRemark, string programa, string billnumberId, string v2, string v3, string sumqty, string giveqty, string checkCommitType, string v4)
        {
            throw Lacking.Of("WLTManage.AddOrEditPromo");
        }

        public static void PromoStateId(WLTManageController wLTManageController, string billnumberId, string checkCommitType)
        {
            throw Lacking.Of("WLTManage.PromoStateId");
        }

        public static DataSet GetPromotionYear(string v)
        {
            throw Lacking.Of("WLTManage.GetPromotionYear");
        }

        public static DataTable GetCommoditiesTableTableList(string v1, int page, int pagesize, ref int totalNumber, string v2, string v3, string v4, string idGId, DataTable dataTable, string v5)
        {
            throw Lacking.Of("WLTManage.GetCommoditiesTableTableList");
        }

        /// <summary>One page of a promotion bill's customers (edition GetPromoBtype) in the user's account set.</summary>
        public static dynamic GetNoClient(string v, string btypeid, string billNid, int pagesize, int page, out int rows, string user_id, string billType, string role_id)
        {
            // An out parameter must be assigned before it is passed on by ref; the edition call
            // then writes the total customer count into it.
            rows = 0;
            return Editions.Web().GetPromoBtype(btypeid, billNid, pagesize, page, ref rows, LoginTicket.Current.DbName, billType, user_id);
        }
    }
}
