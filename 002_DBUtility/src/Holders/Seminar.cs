using Model.JsonClass;

namespace Holders
{
    public static class Seminar
    {
        public static string Get(ExchangePrizeBillIndex bill) => bill.VchType;
    }
}
