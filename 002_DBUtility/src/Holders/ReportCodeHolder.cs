using Model.JsonClass;

namespace Holders
{
    public static class ReportCodeHolder
    {
        public static string GetCustomerCode(GetStockARTotalReport model) => model.CustomerCode;
    }
}
