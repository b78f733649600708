using Model.JsonClass;

namespace Holders
{
    public static class Sentinel020
    {
        public static string Get(GetPTypeHistorySaleReportObject model) => model.prcode;
        public static string Invoke(GetPTypeHistorySaleReportObject model) => model.prcode;
    }
}
