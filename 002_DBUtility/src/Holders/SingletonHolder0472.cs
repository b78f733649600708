using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0472
    {
        public static string GetValue(GetStockAreaReportRootObject model) => model.ReportTypes;
    }
}
