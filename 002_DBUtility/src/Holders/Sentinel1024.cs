using Model.JsonClass;

namespace Holders
{
    public static class Sentinel1024
    {
        public static string Get(GetPTypeHistorySaleReportObject model) => model.ptype;
        public static string Invoke(GetPTypeHistorySaleReportObject model) => model.ptype;
    }
}
