using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder36
    {
        public static string Invoke(GetEmployeeSaleReportRootObject model) => model.Type;
    }
}
