using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0053
    {
        public static string Invoke(PickBillIndex bill) => bill.HOUMABILL;
    }
}
