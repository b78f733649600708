using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0236
    {
        public static string Invoke(PickBillIndex bill) => bill.WLGSMC;
    }
}
