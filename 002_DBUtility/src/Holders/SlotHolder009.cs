using Model.JsonClass;

namespace Holders
{
    public static class SlotHolder009
    {
        public static string Read(GetSaleBillDispatchData m) => m.DirectDelivery;
    }
}
