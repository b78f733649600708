using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder18
    {
        public static string Invoke(SubmitMoneyBillModel model) => model.BillDate;
    }
}
