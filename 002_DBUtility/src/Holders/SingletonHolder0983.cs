using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0983
    {
        public static string Get(GetTaskScheduleReportObject model) => model.typeid;
        public static string GetValue(GetTaskScheduleReportObject model) => model.typeid;
        public static string Read(GetTaskScheduleReportObject model) => model.typeid;
    }
}
