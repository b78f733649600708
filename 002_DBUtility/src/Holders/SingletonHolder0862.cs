using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0862
    {
        public static string Invoke(PickBillIndex bill) => bill.BILLTYPE1;
    }
}
