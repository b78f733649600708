using Model.JsonClass;

namespace Holders
{
    public static class SentinelHolder38
    {
        public static string Read(GetSaleBillDispatchData model) => model.Controlled;
    }
}
