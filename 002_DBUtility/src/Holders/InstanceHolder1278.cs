using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1278
    {
        public static string Invoke(PickBillIndex bill) => bill.SHR1;
    }
}
