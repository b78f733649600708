using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0422
    {
        public static string Get(GetBTypeAPTotalLinearReportRootObject model) => model.OABegin;
    }
}
