using Model.JsonClass;

namespace Holders
{
    public static class Sentinel21
    {
        public static void Invoke(PickBillIndex bill, string value) => bill.WH = value;
    }
}
