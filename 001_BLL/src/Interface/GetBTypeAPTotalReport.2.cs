using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    public partial class GetBTypeAPTotalReport
    {
        public HashObject GetBTypeAPTotalLinearReport(GetBTypeAPTotalLinearReportRootObject @object)
        {
            return Reply(PhoneOf(@object).GetBTypeAPTotalLinearReport(@object));
        }

        public HashObject GetReceivableListReport(GetReceivableListReportRootObject @object)
        {
            return Reply(PhoneOf(@object).GetReceivableListReport(@object));
        }

        public HashObject GetPayableListReport(GetReceivableListReportRootObject @object)
        {
            return Reply(PhoneOf(@object).GetPayableListReport(@object));
        }

    }
}
