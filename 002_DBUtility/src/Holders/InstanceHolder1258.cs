using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1258
    {
        public static string Get(ExchangePrizeBillIndex bill) => bill.BillNumber;
    }
}
