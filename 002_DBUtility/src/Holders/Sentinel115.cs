using Model.JsonClass;

namespace Holders
{
    public static class Sentinel115
    {
        public static string Get(GetPTypeHistorySaleReportObject model) => model.startDate;
        public static string Invoke(GetPTypeHistorySaleReportObject model) => model.startDate;
    }
}
