using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0135
    {
        public static string Invoke(PickBillIndex bill) => bill.SHR;
    }
}
