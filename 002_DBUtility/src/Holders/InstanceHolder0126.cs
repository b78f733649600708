using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0126
    {
        public static string GetValue(GetStockAreaReportRootObject model) => model.AreaID;
    }
}
