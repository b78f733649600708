using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of GetBusinessBillReport: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class GetBusinessBillReport : BaseInterfaceBLL
    {
        public HashObject GetOrderCallBodyList(GetOrderCallBodyList para)
        {
            return Reply(PhoneOf(para).GetOrderCallBodyList(para));
        }

        public HashObject GetCheckFillBillDetail(GetCheckFillBillDetailObject para)
        {
            return Reply(PhoneOf(para).GetCheckFillBillDetail(para));
        }

    }
}
