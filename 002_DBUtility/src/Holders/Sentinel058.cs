using Model.JsonClass;

namespace Holders
{
    public static class Sentinel058
    {
        public static string GetValue(LossCustomerReportObject model) => model.backtype;
    }
}
