using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder17
    {
        public static string Invoke(PickBillIndex bill) => bill.WH;
    }
}
