using Model.JsonClass;

namespace Holders
{
    public static class AxleToken
    {
        public static string Get(GetTaskScheduleReportObject model) => model.BrandID;
    }
}
