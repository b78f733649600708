using Model.JsonClass;

namespace Holders
{
    public static class Hummock
    {
        public static string Get(ExchangePrizeBillIndex bill) => bill.Qty;
    }
}
