using System.Data;

namespace EVTAVIA.Controllers
{
    /// <summary>Promotion-product queries, through the signed-in user's web edition.</summary>
    public class WltManageLogic
    {
        public static readonly WltManageLogic Instance = new WltManageLogic();

        /// <summary>The delivery units of a partner type (edition GetUnitName); the level kind the page passes is not used.</summary>
        public DataTable GetWLTLevel(string dbName, string typeId, string levelType) { return Editions.Web().GetUnitName(typeId, LoginTicket.Current.DbName); }
        /// <summary>Sets one or two fields of a promotion product line (edition SetPromoptype); the bill state the page passes is not used by the statement.</summary>
        public bool SetPromoptype(string dbName, string typeId, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string billNumberId, string state, string billType, string sid)
        {
            return Editions.Web().SetPromoptype(typeId, fieldValue, fieldName, fieldValue2, fieldName2, billNumberId, dbName, billType, sid);
        }
        /// <summary>One page of a promotion bill's stocks (edition GetPromoStock).</summary>
        public DataTable GetNotStock(string dbName, string btypeId, string billNid, int pageSize, int page, out int recordCount, string sid, string billType, string notExists)
        {
            recordCount = 0;
            return Editions.Web().GetPromoStock(btypeId, billNid, pageSize, page, ref recordCount, LoginTicket.Current.DbName, billType, sid);
        }
    }
}
