using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of Belrator_UserSignData: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class Belrator_UserSignData : BaseInterfaceBLL
    {
        public HashObject GetSignTotalData(string userID, string uid, string startDate, string endDate, string subUnitID)
        {
            return Reply(PhoneOf(null).GetSignTotalDatadal(DbNameOf(null), startDate, endDate, userID, uid));
        }

        public string SubmitAutoSignByOffLine(SubmitAutoSignByOffLineObject a)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(PhoneOf(a).SubmitAutoSignByOffLine(a));
        }

        public string AutoSignin(string btype, string userid, string returnData)
        {
            return PhoneOf(null).AutoSignin(btype, userid, returnData);
        }

        public string GetTypeLastSign(string bTypeId, string userid, string returnData, string signType)
        {
            return PhoneOf(null).GetTypeLastSign(bTypeId, userid, returnData, signType);
        }

        public HashObject GetUserSignDataUserList(GetUserSignDataUserListObject model)
        {
            return Reply(PhoneOf(model).GetUserSignDataUserList(model));
        }

        public HashObject GetOneUserSignData(GetOneUserSignDataObject model)
        {
            string signCounts = "";
            HashObject reply = Reply(PhoneOf(model).GetOneUserSignData(model, ref signCounts));
            reply["SignCounts"] = signCounts;
            return reply;
        }

        public HashObject GetAllCustomerGps(PubInterModel model)
        {
            return Reply(PhoneOf(model).GetAllCustomerGps(model));
        }

    }
}
