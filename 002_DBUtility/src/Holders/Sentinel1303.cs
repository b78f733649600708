using Model.JsonClass;

namespace Holders
{
    public static class Sentinel1303
    {
        public static string Get(GetPTypeHistorySaleReportObject model) => model.Type;
    }
}
