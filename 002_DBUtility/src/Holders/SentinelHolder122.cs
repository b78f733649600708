using Model.JsonClass;

namespace Holders
{
    public static class SentinelHolder122
    {
        public static string Get(GetSaleDetailReportRootObject model) => model.SNo;
        public static string Read(GetSaleDetailReportRootObject model) => model.SNo;
    }
}
