using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder070
    {
        public static string Get(GetOrderReportOfBTypeObject model) => model.ISNEEDCLIENTCODE;
        public static string Read(GetOrderReportOfBTypeObject model) => model.ISNEEDCLIENTCODE;
    }
}
