using Model.JsonClass;

namespace Holders
{
    public static class SentinelHolder21
    {
        public static string Get(GetStockDetailReportRootObject model) => model.CType;
        public static string GetValue(GetStockDetailReportRootObject model) => model.CType;
    }
}
