using Model.JsonClass;

namespace Holders
{
    public static class SelfInstanceHolder129
    {
        public static string Read(GetTaskScheduleReportObject model) => model.BranchCode;
        public static string GetValue(GetTaskScheduleReportObject model) => model.BranchCode;
        public static string Get(GetTaskScheduleReportObject model) => model.BranchCode;
    }
}
