using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of GetSaleDetailReport: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class GetSaleDetailReport : BaseInterfaceBLL
    {

        public HashObject GetPTypeHistorySaleReport(GetPTypeHistorySaleReportObject @object)
        {
            return Reply(PhoneOf(@object).GetPTypeHistorySaleReport(@object));
        }

    }
}
