using Model;

namespace Holders
{
    public static class GiveBackFlagReader
    {
        public static string IsExchangeQuery(Web_Query.Query_SaleGiftExchangeGiveBackReport model) => model.PtypeID;
    }
}
