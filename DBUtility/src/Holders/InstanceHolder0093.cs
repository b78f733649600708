using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0093
    {
        public static string GetValue(GetCollectionTotalSumReportObj model) => model.deptsyslv;

        public static string Invoke(GetCollectionTotalSumReportObj model) => model.deptsyslv;
    }
}
