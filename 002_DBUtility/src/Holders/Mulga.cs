using Model.JsonClass;

namespace Holders
{
    public static class Mulga
    {
        public static string Invoke(GetEmployeeSaleReportRootObject model) => model.Type;
    }
}
