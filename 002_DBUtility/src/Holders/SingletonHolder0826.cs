using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0826
    {
        public static string GetValue(GetOrderReportOfPTypeObject model) => model.StatisticsRole;
        public static string Invoke(GetOrderReportOfPTypeObject model) => model.StatisticsRole;
    }
}
