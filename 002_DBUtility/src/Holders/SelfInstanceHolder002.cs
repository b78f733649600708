using Model.JsonClass;

namespace Holders
{
    public static class SelfInstanceHolder002
    {
        public static string Read(GetSaleBillDispatchData model) => model.DeliveryState;
    }
}
