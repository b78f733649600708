using System.Data.SqlClient;
using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>Customer-level rows (BELRATOR_BTYPELEVEAL) of an account set.</summary>
    public class UserHandler
    {
        private readonly int userId;

        private UserHandler(int userId)
        {
            this.userId = userId;
        }

        public static UserHandler GetHandler(int userId)
        {
            return new UserHandler(userId);
        }

        /// <summary>How many level rows the customer type has in the account set of clientId.</summary>
        public int GetBTypeLevealCount(string typeId, string clientId)
        {
            object count = DbHelperSQL.GetSingle(PubConstant.GetConnectionString(new WXShow().GetDataBaseName(clientId)),
                "select count(1) from BELRATOR_BTYPELEVEAL where BLevelal_typeID=@typeId", new SqlParameter("@typeId", typeId ?? ""));
            return count == null ? 0 : System.Convert.ToInt32(count);
        }
    }
}
