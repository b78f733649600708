using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder047
    {
        public static string Get(ExchangePrizeBillBody item) => item.PTypeName;
    }
}
