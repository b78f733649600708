using Model.JsonClass;

namespace Holders
{
    public static class SentinelHolder4
    {
        public static string GetValue(GetStockAreaReportRootObject model) => model.BrandIDList;
    }
}
