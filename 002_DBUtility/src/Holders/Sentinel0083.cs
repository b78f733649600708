using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0083
    {
        public static string Get(GetPTypeHistorySaleReportObject model) => model.brand;
        public static string Invoke(GetPTypeHistorySaleReportObject model) => model.brand;
    }
}
