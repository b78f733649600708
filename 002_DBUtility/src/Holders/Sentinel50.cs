using Model.JsonClass;

namespace Holders
{
    public static class Sentinel50
    {
        public static string Get(ExchangePrizeBillIndex bill) => bill.ETypeID;
    }
}
