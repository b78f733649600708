using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder056
    {
        public static string GetValue(GetOrderReportOfPTypeObject model) => model.EndDate;

        public static string Invoke(GetOrderReportOfPTypeObject model) => model.EndDate;
    }
}
