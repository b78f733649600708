using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0373
    {
        public static string Get(ExchangePrizeBillBody item) => item.Qty;
    }
}
