using Model.JsonClass;

namespace Holders
{
    public static class SentinelHolder115
    {
        public static string Get(GetSaleDetailReportRootObject model) => model.KtypeID;
        public static string Read(GetSaleDetailReportRootObject model) => model.KtypeID;
    }
}
