using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder066
    {
        public static string GetValue(LossCustomerReportObject model) => model.CusCode;
    }
}
