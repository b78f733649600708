using Model.JsonClass;

namespace Holders
{
    public static class Sentinel110
    {
        public static string Get(GetSaleDetailReportRootObject m) => m.USNo;
    }
}
