using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1174
    {
        public static string GetValue(GetCollectionTotalSumReportObj model) => model.deptno;
        public static string Invoke(GetCollectionTotalSumReportObj model) => model.deptno;
    }
}
