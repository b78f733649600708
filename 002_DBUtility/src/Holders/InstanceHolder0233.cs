using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0233
    {
        public static string Get(GetSaleDetailReportRootObject model) => model.EndDate;

        public static string Read(GetSaleDetailReportRootObject model) => model.EndDate;
    }
}
