using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder091
    {
        public static string Invoke(SubmitMoneyBillModel model) => model.BillID;
    }
}
