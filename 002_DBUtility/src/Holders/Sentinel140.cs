using Model.JsonClass;

namespace Holders
{
    public static class Sentinel140
    {
        public static string Get(GetBTypeAPTotalLinearReportRootObject model) => model.OrderStatus;
    }
}
