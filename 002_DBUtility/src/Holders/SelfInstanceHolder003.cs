using Model.JsonClass;

namespace Holders
{
    public static class SelfInstanceHolder003
    {
        public static string Invoke(PickBillIndex bill) => bill.WLGSNO;
    }
}
