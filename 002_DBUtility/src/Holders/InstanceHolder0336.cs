using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0336
    {
        public static string Invoke(PickBillIndex bill) => bill.C3;
    }
}
