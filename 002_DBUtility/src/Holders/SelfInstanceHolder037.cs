using Model.JsonClass;

namespace Holders
{
    public static class SelfInstanceHolder037
    {
        public static string GetValue(LossCustomerReportObject model) => model.groupby;
    }
}
