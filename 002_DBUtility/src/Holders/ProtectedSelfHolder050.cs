using Model.JsonClass;

namespace Holders
{
    public static class ProtectedSelfHolder050
    {
        public static string Invoke(SubmitMoneyBillModel model) => model.BillID;
    }
}
