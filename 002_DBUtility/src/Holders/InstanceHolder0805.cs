using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0805
    {
        public static string GetValue(GetStockAreaReportRootObject model) => model.Type;
    }
}
