using Model.JsonClass;

namespace Holders
{
    public static class ReportProjectReader
    {
        public static string Read(GetTaskScheduleReportObject model) => model.BrandID;
        public static string GetValue(GetTaskScheduleReportObject model) => model.BrandID;
    }
}
