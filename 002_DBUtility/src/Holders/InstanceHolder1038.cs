using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1038
    {
        public static string Get(GetBTypeAPTotalLinearReportRootObject model) => model.OAEnd;
    }
}
