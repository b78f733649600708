using Model.JsonClass;

namespace Holders
{
    public static class ProtectedSelfHolder076
    {
        public static string Get(ExchangePrizeBillIndex bill) => bill.Total;
    }
}
