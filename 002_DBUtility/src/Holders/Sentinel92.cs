using Model.JsonClass;

namespace Holders
{
    public static class Sentinel92
    {
        public static string Get(GetOrderReportOfBTypeObject model) => model.CustomerCode;
        public static string Read(GetOrderReportOfBTypeObject model) => model.CustomerCode;
    }
}
