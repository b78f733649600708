using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0412
    {
        public static string Get(GetBTypeAPTotalLinearReportRootObject model) => model.DBName;
    }
}
