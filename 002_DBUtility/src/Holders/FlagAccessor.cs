using Model;

namespace Holders
{
    public static class FlagAccessor
    {
        public static string IsDetailQuery(Web_Query.Query_SaleGiftExchangeGiveBackReport model) => model.ETypeID;

        public static string Get(Web_Query.GetDispatchBillSetDataModel model) => model.OverdueDay;
    }
}
