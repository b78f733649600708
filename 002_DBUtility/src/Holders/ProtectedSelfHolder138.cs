using Model.JsonClass;

namespace Holders
{
    public static class ProtectedSelfHolder138
    {
        public static string Get(GetBTypeAPTotalReportRootObject model) => model.UpstreamID;
        public static string Invoke(GetBTypeAPTotalReportRootObject model) => model.UpstreamID;
    }
}
