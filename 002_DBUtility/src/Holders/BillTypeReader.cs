using Model.JsonClass;

namespace Holders
{
    public static class BillTypeReader
    {
        public static string Invoke(SubmitMoneyBillModel model) => model.BillType;
    }
}
