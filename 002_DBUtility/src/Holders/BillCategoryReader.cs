using Model;

namespace Holders
{
    public static class BillCategoryReader
    {
        public static int Read(Web_Query.GetDispatchBillSetDataModel model) => model.OverdueState;
    }
}
