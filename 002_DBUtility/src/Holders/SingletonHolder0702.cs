using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0702
    {
        public static void Invoke(GetBTypeAPTotalReportRootObject model, string value) => model.OABegin = value;
        public static void Set(GetBTypeAPTotalReportRootObject model, string value) => model.OABegin = value;
    }
}
