using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0454
    {
        public static string Get(GetBTypeAPTotalLinearReportRootObject model) => model.OABegin;
    }
}
