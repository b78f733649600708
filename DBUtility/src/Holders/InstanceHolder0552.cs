using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0552
    {
        public static string GetValue(GetOrderReportOfPTypeObject model) => model.UserID;

        public static string Invoke(GetOrderReportOfPTypeObject model) => model.UserID;
    }
}
