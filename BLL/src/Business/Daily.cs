using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of Daily: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class Daily : BaseInterfaceBLL
    {
        public int InsertDaily(string token, Model.Daily models)
        {
            return PhoneOf(models).InsertDaily(token, models);
        }

        public HashObject GetPlan(string userID, string returnJson)
        {
            return Reply(new Plan().GetModelList(DbNameOf(null), returnJson));
        }

    }
}
