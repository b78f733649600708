using Model.JsonClass;

namespace Holders
{
    public static class Sentinel1272
    {
        public static string Get(GetOrderReportOfBTypeObject model) => model.SortType;
        public static string Read(GetOrderReportOfBTypeObject model) => model.SortType;
    }
}
