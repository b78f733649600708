using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1312
    {
        public static string Invoke(GetEmployeeSaleReportRootObject model) => model.BeginDate;
    }
}
