using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1254
    {
        public static string Get(GetBTypeAPTotalReportRootObject m) => m.DBName;

        public static string Invoke(GetBTypeAPTotalReportRootObject m) => m.DBName;
    }
}
