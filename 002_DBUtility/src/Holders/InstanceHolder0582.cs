using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0582
    {
        public static string Read(GetInventoryWarnReportObject model) => model.IsBeginMonth;
    }
}
