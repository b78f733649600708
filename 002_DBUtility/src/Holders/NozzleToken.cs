using Model.JsonClass;

namespace Holders
{
    public static class NozzleToken
    {
        public static string Get(ExchangePrizeBillBody item) => item.Total;
    }
}
