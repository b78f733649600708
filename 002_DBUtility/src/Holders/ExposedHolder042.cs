using Model.JsonClass;

namespace Holders
{
    public static class ExposedHolder042
    {
        public static string Get(ExchangePrizeBillIndex bill) => bill.Remark;
    }
}
