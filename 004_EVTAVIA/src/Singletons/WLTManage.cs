using System.Data;
using System.Web.Mvc;
using DBUtility.WEBEditionName;
using EVTAVIA.Controllers;

namespace Singletons
{
    /// <summary>The promotion and commodity pages' business calls, on the signed-in user's edition where it has them.</summary>
    public static class WLTManage
    {
        private static BaseWEBEditionName Edition => BaseWEBEditionName.GetInstance(LoginTicket.Current.EditionName);
        
        public static bool ExitCheckState(string orgId, string operatorId, string billNumberId, string checkType, string operatorCode) { throw new System.InvalidOperationException("WLTManage.ExitCheckState: the query it runs is not in this repository"); }
        
        public static bool CheckState(string orgId, string billNumberId, string operatorId, string checkType, string operatorCode) { throw new System.InvalidOperationException("WLTManage.CheckState: the query it runs is not in this repository"); }
        
        public static bool AddOrEditPromo(string orgId, string check, string startDate, string endDate, string startName, string endName, string saleItem, string fullName, string remark, string programa, string billNumberId, string operatorName, string operatorId, string sumQty, string giveQty, string checkType, string operatorCode) { throw new System.InvalidOperationException("WLTManage.AddOrEditPromo: the query it runs is not in this repository"); }
        
        public static void PromoStateId(Controller controller, string billNumberId, string checkType) { throw new System.InvalidOperationException("WLTManage.PromoStateId: the query it runs is not in this repository"); }
        
        public static DataTable GetPTypeByUserSelect(string orgId, string ptypeId, string operatorId) => Edition.GetPTypeByUserSelect(ptypeId, orgId);
        
        public static DataTable GetCommoditiesTreeList(string orgId, string operatorId, string unitCode, string commodityType) => Edition.GetWLTCommoditiesTreeList(orgId, commodityType);
        
        public static DataSet GetPromotionYear(string orgId) { throw new System.InvalidOperationException("WLTManage.GetPromotionYear: the query it runs is not in this repository"); }
        
        public static DataTable GetCommoditiesTableTableList(string orgId, int page, int pageSize, ref int totalNumber, string operatorId, string prefix, string parameters, string idGId, DataTable years, string extra) { throw new System.InvalidOperationException("WLTManage.GetCommoditiesTableTableList: the query it runs is not in this repository"); }
        
        public static int SaveStockStandard(string orgId, string value1, string value2, string typeId, string operatorId) => Edition.SaveStockStandard(value1, value2, typeId, orgId);
    }
}
