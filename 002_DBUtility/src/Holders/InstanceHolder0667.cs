using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0667
    {
        public static string GetValue(LossCustomerReportObject model) => model.CusCode;
    }
}
