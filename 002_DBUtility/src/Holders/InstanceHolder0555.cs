using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0555
    {
        public static string Invoke(GetEmployeeSaleReportRootObject model) => model.UserName;
    }
}
