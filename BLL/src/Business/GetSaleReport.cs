using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of GetSaleReport: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class GetSaleReport : BaseInterfaceBLL
    {



        public HashObject GetPTypeSaleReport(GetPTypeSaleReportRootObject @object)
        {
            return Reply(PhoneOf(@object).GetPTypeSaleReport(@object));
        }

        public HashObject GetBTypeSaleReport(GetPTypeSaleReportRootObject @object)
        {
            return Reply(PhoneOf(@object).GetBTypeSaleReport(@object));
        }

        public HashObject GetEmployeeSaleReport(GetEmployeeSaleReportRootObject @object)
        {
            return Reply(PhoneOf(@object).GetEmployeeSaleReport(@object));
        }

        public HashObject GetDTypeSaleReport(GetPTypeSaleReportRootObject @object)
        {
            return Reply(PhoneOf(@object).GetDTypeSaleReport(@object));
        }

        public HashObject GetSaleDetailReport(GetSaleDetailReportRootObject @object)
        {
            return Reply(PhoneOf(@object).GetSaleDetailReport(@object));
        }

    }
}
