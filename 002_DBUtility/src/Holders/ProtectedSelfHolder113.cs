using Model;

namespace Holders
{
    public static class ProtectedSelfHolder113
    {
        public static string Read(KHTGetPTypeDetailInfoByIDModel model) => model.EditionName;
        public static string Get(KHTGetPTypeDetailInfoByIDModel model) => model.EditionName;
    }
}
