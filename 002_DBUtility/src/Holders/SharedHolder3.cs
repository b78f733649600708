using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder3
    {
        public static string Get(ExchangePrizeBillIndex bill) => bill.Comment;
    }
}
