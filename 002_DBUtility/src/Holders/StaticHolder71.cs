using Model.JsonClass;

namespace Holders
{
    public static class StaticHolder71
    {
        public static string Get(GetTaskScheduleReportObject m) => m.BrandID;

        public static string Read(GetTaskScheduleReportObject m) => m.BrandID;

        public static string GetValue(GetTaskScheduleReportObject m) => m.BrandID;
    }
}
