using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1082
    {
        public static string Invoke(GetOrderReportOfPTypeObject m) => m.Type;

        public static string GetValue(GetOrderReportOfPTypeObject m) => m.Type;
    }
}
