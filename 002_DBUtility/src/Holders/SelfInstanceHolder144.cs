using Model.JsonClass;

namespace Holders
{
    public static class SelfInstanceHolder144
    {
        public static string Read(GetOrderReportOfBTypeObject model) => model.Category;
        public static string Get(GetOrderReportOfBTypeObject model) => model.Category;
    }
}
