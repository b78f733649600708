using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0424
    {
        public static string Get(GetBTypeAPTotalReportRootObject model) => model.OABegin;
        public static string Invoke(GetBTypeAPTotalReportRootObject model) => model.OABegin;
    }
}
