using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of GraspBillRedAccount: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class GraspBillRedAccount : BaseInterfaceBLL
    {
        public HashObject CheckSuccess(GraspBillRedAccountModel para)
        {
            string success = "", msgType = "", detail = "";
            PhoneOf(para).GraspBillRedAccount(para, ref success, ref msgType, ref detail);
            return GetHashObject(GetRequestOkHashBase(), success, msgType, detail, "");
        }

    }
}
