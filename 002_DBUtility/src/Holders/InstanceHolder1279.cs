using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1279
    {
        public static string Get(ExchangePrizeBillBody item) => item.Remark;
    }
}
