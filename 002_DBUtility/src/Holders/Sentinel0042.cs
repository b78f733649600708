using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0042
    {
        public static string GetValue(GetOrderReportOfPTypeObject model) => model.WorkerID;
        public static string Invoke(GetOrderReportOfPTypeObject model) => model.WorkerID;
    }
}
