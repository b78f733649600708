using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0756
    {
        public static string GetValue(GetOrderReportOfPTypeObject model) => model.ListID;

        public static string Invoke(GetOrderReportOfPTypeObject model) => model.ListID;
    }
}
