using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0803
    {
        public static string Get(GetOrderReportOfBTypeObject model) => model.EndDate;
        public static string Read(GetOrderReportOfBTypeObject model) => model.EndDate;
    }
}
