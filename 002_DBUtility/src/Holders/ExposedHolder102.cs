using Model.JsonClass;

namespace Holders
{
    public static class ExposedHolder102
    {
        public static void Set(GetTaskScheduleReportObject model, string value) => model.BrandID = value;
    }
}
