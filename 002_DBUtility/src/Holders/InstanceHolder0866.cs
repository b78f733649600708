using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0866
    {
        public static string Get(ExchangePrizeBillIndex bill) => bill.KTypeID;
    }
}
