using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder030
    {
        public static string Get(ExchangePrizeBillIndex bill) => bill.BTypeID;
    }
}
