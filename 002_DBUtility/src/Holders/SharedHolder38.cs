using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder38
    {
        public static string Invoke(GetEmployeeSaleReportRootObject model) => model.UserName;
    }
}
