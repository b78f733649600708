using Model.JsonClass;

namespace Holders
{
    public static class Edelweiss
    {
        public static string GetValue(GetOrderReportOfPTypeObject model) => model.SortType;

        public static string Invoke(GetOrderReportOfPTypeObject model) => model.SortType;
    }
}
