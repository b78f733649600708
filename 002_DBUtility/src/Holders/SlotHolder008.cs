using Model.JsonClass;

namespace Holders
{
    public static class SlotHolder008
    {
        public static string Get(GetPTypeHistorySaleReportObject m) => m.endDate;

        public static string Invoke(GetPTypeHistorySaleReportObject m) => m.endDate;

        public static string GetOType(GetPTypeHistorySaleReportObject m) => m.endDate;
    }
}
