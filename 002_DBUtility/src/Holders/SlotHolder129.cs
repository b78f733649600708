using Model.JsonClass;

namespace Holders
{
    public static class SlotHolder129
    {
        public static string Invoke(GetBillGatherData m) => m.BillType;
    }
}
