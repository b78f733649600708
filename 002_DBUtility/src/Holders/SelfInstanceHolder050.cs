using Model.JsonClass;

namespace Holders
{
    public static class SelfInstanceHolder050
    {
        public static string Invoke(PickBillIndex bill) => bill.SHRDZ;
    }
}
