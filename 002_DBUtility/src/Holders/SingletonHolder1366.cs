using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1366
    {
        public static string Invoke(GetOrderReportOfPTypeObject m) => m.StatisticsRole;

        public static string GetValue(GetOrderReportOfPTypeObject m) => m.StatisticsRole;
    }
}
