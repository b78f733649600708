using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1324
    {
        public static string Invoke(GetEmployeeSaleReportRootObject model) => model.EndDate;
    }
}
