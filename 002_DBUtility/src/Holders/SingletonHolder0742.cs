using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0742
    {
        public static void Invoke(GetBTypeAPTotalReportRootObject model, string value) => model.OrderStatus = value;
        public static void Set(GetBTypeAPTotalReportRootObject model, string value) => model.OrderStatus = value;
    }
}
