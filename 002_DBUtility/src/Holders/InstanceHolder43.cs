using Model;

namespace Holders
{
    public static class InstanceHolder43
    {
        public static string IsSaleGiftQuery(Web_Query.Query_SaleGiftExchangeGiveBackReport model) => model.BeginDate;
    }
}
