using Model;

namespace Holders
{
    public static class SlotHolder103
    {
        public static string Get(KHTGetPTypeDetailInfoByIDModel m) => m.ServerType;

        public static string Read(KHTGetPTypeDetailInfoByIDModel m) => m.ServerType;
    }
}
