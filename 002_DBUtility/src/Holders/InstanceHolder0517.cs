using Model;

namespace Holders
{
    public static class InstanceHolder0517
    {
        public static string Get(KHTGetPTypeDetailInfoByIDModel model) => model.ID;

        public static string Read(KHTGetPTypeDetailInfoByIDModel model) => model.ID;
    }
}
