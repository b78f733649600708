using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0407
    {
        public static string Get(GetStockDetailReportRootObject model) => model.PType;

        public static string GetValue(GetStockDetailReportRootObject model) => model.PType;
    }
}
