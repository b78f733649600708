using DBUtility.PhoneInterface;
using Model.JsonClass;
using System.Data;

namespace Holders
{
    /// <summary>self.GetStockReport(model, ref a, ref b), as the plain twins (DraleRa0.BaseListsAndReports, ReportPhoneInterface.ReportPushAndCollection) call it at this step.</summary>
    public static class InstanceHolder1395
    {
        public static DataTable GetRevenueReport(BasePhoneInterface self, GetStockReportRootObject model, ref string referencePriceType, ref string referencePriceName) => self.GetStockReport(model, ref referencePriceType, ref referencePriceName);
    }
}
