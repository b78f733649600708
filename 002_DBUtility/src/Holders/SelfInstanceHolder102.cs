using Model.JsonClass;

namespace Holders
{
    public static class SelfInstanceHolder102
    {
        public static string Get(GetBTypeAPTotalLinearReportRootObject model) => model.Type;
    }
}
