using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1238
    {
        public static string Get(GetBTypeAPTotalLinearReportRootObject model) => model.UserID;
    }
}
