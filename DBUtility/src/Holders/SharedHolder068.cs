using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder068
    {
        public static string GetValue(LossCustomerReportObject model) => model.DepartID;
    }
}
