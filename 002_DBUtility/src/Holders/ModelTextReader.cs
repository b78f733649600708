using Model;

namespace Holders
{
    public static class ModelTextReader
    {
        public static string Read(KHTGetPTypeDetailInfoByIDModel model) => model.Flag;
        public static string Get(KHTGetPTypeDetailInfoByIDModel model) => model.Flag;
    }
}
