/*
 * Fetches the linear AP total, receivable and payable reports through the data class that PhoneOf
 * picks for each request, and wraps each table with Reply into a HashObject. The two list reports
 * also add to the reply, as BeforeData, the decimal the data class writes into beforeData.
 */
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
            // The public name says Linear, but the data call is GetBTypeAPTotalLinerReport.
            return Reply(PhoneOf(@object).GetBTypeAPTotalLinerReport(@object));
        }

        public HashObject GetReceivableListReport(GetReceivableListReportRootObject @object)
        {
            // Starts at 0, so if the data class leaves it untouched, BeforeData is 0.
            decimal beforeData = 0;
            HashObject reply = Reply(PhoneOf(@object).GetReceivableList(@object, ref beforeData));
            reply["BeforeData"] = beforeData;
            return reply;
        }

        public HashObject GetPayableListReport(GetReceivableListReportRootObject @object)
        {
            decimal beforeData = 0;
            // The payable list takes the same request type as the receivable list.
            HashObject reply = Reply(PhoneOf(@object).GetPayableList(@object, ref beforeData));
            reply["BeforeData"] = beforeData;
            return reply;
        }

    }
}
