using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0642
    {
        public static string Get(GetBTypeAPTotalReportRootObject model) => model.UserID;
        public static string Invoke(GetBTypeAPTotalReportRootObject model) => model.UserID;
    }
}
