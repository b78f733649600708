using Model.JsonClass;

namespace Holders
{
    public static class BillStatusReader
    {
        public static string Invoke(SubmitMoneyBillModel model) => model.SHTabDescribe;
    }
}
