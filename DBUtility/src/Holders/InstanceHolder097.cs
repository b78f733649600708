using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder097
    {
        public static string Get(ExchangePrizeBillIndex bill) => bill.BillDate;
    }
}
