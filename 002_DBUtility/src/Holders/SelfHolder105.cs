using Model.JsonClass;

namespace Holders
{
    public static class SelfHolder105
    {
        public static string Invoke(PickBillIndex bill) => bill.BILLTYPE;
    }
}
