using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder46
    {
        public static string Invoke(PickBillIndex bill) => bill.BILLSTATUS;
    }
}
