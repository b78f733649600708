using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder077
    {
        public static string Select(GetBTypeBusinessReportObject model) => model.gid;
    }
}
