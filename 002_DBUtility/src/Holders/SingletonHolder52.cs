using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder52
    {
        public static string Get(GetTaskScheduleReportObject m) => m.typeid;

        public static string Read(GetTaskScheduleReportObject m) => m.typeid;

        public static string GetValue(GetTaskScheduleReportObject m) => m.typeid;
    }
}
