using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0693
    {
        public static string GetValue(GetCollectionTotalSumReportObj model) => model.revsession;

        public static string Invoke(GetCollectionTotalSumReportObj model) => model.revsession;
    }
}
