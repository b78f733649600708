using Model.JsonClass;

namespace Holders
{
    public static class Docket
    {
        public static string Invoke(SubmitMoneyBillModel model) => model.BillNumber;
    }
}
