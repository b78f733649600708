using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1392
    {
        public static string Get(GetBTypeAPTotalReportRootObject m) => m.OAEnd;

        public static string Invoke(GetBTypeAPTotalReportRootObject m) => m.OAEnd;
    }
}
