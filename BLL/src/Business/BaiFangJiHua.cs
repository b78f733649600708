using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of BaiFangJiHua: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class BaiFangJiHua : BaseInterfaceBLL
    {
        public static BaiFangJiHua CreateBll()
        {
            return new BaiFangJiHua();
        }

        public HashObject VisitPlan(object value, string e_ID, string group, string c_ID, string c_CName, string loginType, string province, string city, string area, string dataType, string userName)
        {
            return Reply(PhoneOf(null).VisitPlan(value, e_ID, group, c_ID, c_CName, loginType, province, city, area, dataType, userName));
        }

    }
}
