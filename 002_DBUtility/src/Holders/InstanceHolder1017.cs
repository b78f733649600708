using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1017
    {
        public static string GetValue(LossCustomerReportObject model) => model.CusStatusName;
    }
}
