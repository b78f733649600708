using Model.JsonClass;

namespace Holders
{
    public static class SlotHolder145
    {
        public static string Get(GetPTypeHistorySaleReportObject m) => m.stypes;

        public static string Invoke(GetPTypeHistorySaleReportObject m) => m.stypes;
    }
}
