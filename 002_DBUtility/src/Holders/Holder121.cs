using Model.JsonClass;

namespace Holders
{
    public static class Holder121
    {
        public static string Get(GetBillDateorPersonRootObject model) => model.TradeTypeLgn;

        public static string Invoke(GetBillDateorPersonRootObject model) => model.TradeTypeLgn;
    }
}
