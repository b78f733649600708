using System.Data.SqlClient;
using DBUtility;
using DBUtility.WEBEditionName;

namespace EVTAVIA.Controllers
{
    /// <summary>Customer levels (Belrator_BTypeLeveal) as the level pages use them.</summary>
    public static class BTypeLevealExtensions
    {
        /// <summary>Whether a customer of the account set of clientId has level typeId (BELRATOR_BTYPELEVEAL.BLeveal_CusLevel, set by SetCustomeresLevel).</summary>
        public static bool getBType_IfHaveBLeveal_clientID(this Belrator_BTypeLeveal levels, string clientId, string typeId)
        {
            object count = DbHelperSQL.GetSingle(PubConstant.GetConnectionString(new WXShow().GetDataBaseName(clientId)),
                "select count(1) from BELRATOR_BTYPELEVEAL where BLeveal_CusLevel=@typeId", new SqlParameter("@typeId", typeId ?? ""));
            return count != null && System.Convert.ToInt32(count) > 0;
        }
    }
}
