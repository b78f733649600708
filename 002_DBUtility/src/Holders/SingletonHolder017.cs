using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder017
    {
        public static string Get(GetOrderReportOfBTypeObject model) => model.SortField;
        public static string Read(GetOrderReportOfBTypeObject model) => model.SortField;
    }
}
