using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1387
    {
        public static string Read(GetOrderReportOfBTypeObject model) => model.StartDate;
        public static string Get(GetOrderReportOfBTypeObject model) => model.StartDate;
    }
}
