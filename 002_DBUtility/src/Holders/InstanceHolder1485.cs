using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1485
    {
        public static string Get(ExchangePrizeBillIndex bill) => bill.Summary;
    }
}
