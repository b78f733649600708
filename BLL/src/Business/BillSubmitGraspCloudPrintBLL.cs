using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of BillSubmitGraspCloudPrintBLL: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class BillSubmitGraspCloudPrintBLL : BaseInterfaceBLL
    {
        public HashObject BillSubmitGraspCloudPrint(BillSubmitGraspCloudPrintModel.Root dal_model)
        {
            return Reply(PhoneOf(dal_model).GetCloudARAPTotal(dal_model));
        }

        public HashObject GetUserCloudPrintTeamPrinterList(GetUserCloudPrintTeamPrinterListObj dal_model)
        {
            return Reply(PhoneOf(dal_model).GetUserCloudPrintTeamPrinterList(dal_model));
        }

    }
}
