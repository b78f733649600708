using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of Belrator_ExchangePrizeBillBLL: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class Belrator_ExchangePrizeBillBLL : BaseInterfaceBLL
    {
        public HashObject AddBill(SubmitExchangePrizeBillObject dal_model)
        {
            return Reply(PhoneOf(dal_model).SubmitExchangePrizeBill(dal_model));
        }

    }
}
