using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0882
    {
        public static string Invoke(GetEmployeeSaleReportRootObject model) => model.Type;
    }
}
