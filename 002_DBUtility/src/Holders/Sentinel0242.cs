using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0242
    {
        public static void Set(GetPTypeHistorySaleReportObject model, string value) => model.ptype = value;
    }
}
