using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder088
    {
        public static string Get(GetTaskScheduleReportObject model) => model.CheckType;
        public static string GetValue(GetTaskScheduleReportObject model) => model.CheckType;
        public static string Read(GetTaskScheduleReportObject model) => model.CheckType;
    }
}
