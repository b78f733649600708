using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0736
    {
        public static string Get(GetOrderReportOfBTypeObject model) => model.Category;

        public static string Read(GetOrderReportOfBTypeObject model) => model.Category;
    }
}
