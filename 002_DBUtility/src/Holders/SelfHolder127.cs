using Model;

namespace Holders
{
    public static class SelfHolder127
    {
        public static string Read(KHTGetPTypeDetailInfoByIDModel model) => model.UserCode;
        public static string Get(KHTGetPTypeDetailInfoByIDModel model) => model.UserCode;
    }
}
