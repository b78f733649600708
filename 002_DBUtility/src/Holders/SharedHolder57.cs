using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder57
    {
        public static string GetValue(GetOrderReportOfPTypeObject model) => model.BeginDate;
        public static string Invoke(GetOrderReportOfPTypeObject model) => model.BeginDate;
    }
}
