using Model;

namespace Holders
{
    public static class ModelTextReader
    {
        public static string Read(KHTGetPTypeDetailInfoByIDModel model) => model.SType;
        public static string Get(KHTGetPTypeDetailInfoByIDModel model) => model.SType;
    }
}
