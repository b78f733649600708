using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0366
    {
        public static string Get(GetStockDetailReportRootObject model) => model.StartDate;
        public static string GetValue(GetStockDetailReportRootObject model) => model.StartDate;
    }
}
