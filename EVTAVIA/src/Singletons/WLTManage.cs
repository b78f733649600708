/*
 * Forwards promotion and commodity calls to the edition that BaseWEBEditionName.GetInstance
 * returns for the current ticket's EditionName, asked for anew on every call; operatorId never
 * reaches it.
 */
using System.Data;
using DBUtility.WEBEditionName;
using EVTAVIA.Controllers;

namespace Singletons
{
    /// <summary>The promotion and commodity pages' business calls, on the signed-in user's edition where it has them.</summary>
    public static class WLTManage
    {
        private static BaseWEBEditionName Edition => BaseWEBEditionName.GetInstance(LoginTicket.Current.EditionName);
        
        /// <summary>
        /// The edition takes ptypeId first and orgId second.
        /// </summary>
        public static DataTable GetPTypeByUserSelect(string orgId, string ptypeId, string operatorId) => Edition.GetPTypeByUserSelect(ptypeId, orgId);
        
        /// <summary>
        /// unitCode is not passed on.
        /// </summary>
        public static DataTable GetCommoditiesTreeList(string orgId, string operatorId, string unitCode, string commodityType) => Edition.GetWLTCommoditiesTreeList(orgId, commodityType);
        
        public static int SaveStockStandard(string orgId, string value1, string value2, string typeId, string operatorId) => Edition.SaveStockStandard(value1, value2, typeId, orgId);
    }
}
