using Model.JsonClass;

namespace Holders
{
    public static class ProtectedSelfHolder044
    {
        public static string Invoke(PickBillIndex bill) => bill.FHRQ_STR;
    }
}
