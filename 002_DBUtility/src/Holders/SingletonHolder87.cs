using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder87
    {
        public static string Invoke(PickBillIndex bill) => bill.C2;
    }
}
