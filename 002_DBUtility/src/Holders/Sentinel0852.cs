using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0852
    {
        public static ExchangePrizeBillIndex Get(SubmitExchangePrizeBillObject model) => model.BillIndex;
    }
}
