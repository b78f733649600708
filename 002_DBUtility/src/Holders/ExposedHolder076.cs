using Model.JsonClass;

namespace Holders
{
    public static class ExposedHolder076
    {
        public static void Assign(GetStockReportRootObject model, string value) => model.ReportType = value;
    }
}
