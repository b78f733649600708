using Model.JsonClass;

namespace Holders
{
    public static class Sentinel1463
    {
        public static string GetValue(GetCollectionTotalSumReportObj model) => model.accountno;
        public static string Invoke(GetCollectionTotalSumReportObj model) => model.accountno;
    }
}
