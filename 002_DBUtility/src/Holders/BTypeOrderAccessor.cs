using Model.JsonClass;

namespace Holders
{
    public static class BTypeOrderAccessor
    {
        public static string Get(GetOrderReportOfBTypeObject model) => model.StartDate;

        public static string Read(GetOrderReportOfBTypeObject model) => model.StartDate;
    }
}
