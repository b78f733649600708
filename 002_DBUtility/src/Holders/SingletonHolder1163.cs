using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1163
    {
        public static string Get(GetStockDetailReportRootObject m) => m.EndDate;

        public static string GetValue(GetStockDetailReportRootObject m) => m.EndDate;
    }
}
