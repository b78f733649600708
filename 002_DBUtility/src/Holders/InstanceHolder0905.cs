using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0905
    {
        public static void Invoke(PickBillIndex bill, string value) => bill.BILLTYPE = value;
    }
}
