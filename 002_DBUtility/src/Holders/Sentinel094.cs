using Model;

namespace Holders
{
    public static class Sentinel094
    {
        public static string IsGiveBackQuery(Web_Query.Query_SaleGiftExchangeGiveBackReport model) => model.EndDate;
    }
}
