using Model.JsonClass;

namespace Holders
{
    public static class Vault
    {
        public static string Get(ExchangePrizeBillIndex m) => m.ETypeID;
    }
}
