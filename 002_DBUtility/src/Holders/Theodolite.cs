using Model.JsonClass;

namespace Holders
{
    public static class Theodolite
    {
        public static string Get(GetPTypeHistorySaleReportObject m) => m.flag;

        public static string Invoke(GetPTypeHistorySaleReportObject m) => m.flag;
    }
}
