using Model.JsonClass;

namespace Holders
{
    public static class StaticHolder48
    {
        public static string Invoke(PickBillIndex bill) => bill.SHRDH;
    }
}
