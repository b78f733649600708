using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0527
    {
        public static string Invoke(GetEmployeeSaleReportRootObject model) => model.PageIndex;
    }
}
