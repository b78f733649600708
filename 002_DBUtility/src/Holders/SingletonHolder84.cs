using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder84
    {
        public static string Get(ExchangePrizeBillBody m) => m.PTypeID;
    }
}
