using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder002
    {
        public static string Invoke(SubmitMoneyBillModel model) => model.BillNumber;
    }
}
