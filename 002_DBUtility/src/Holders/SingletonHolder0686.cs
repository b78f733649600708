using Model;

namespace Holders
{
    public static class SingletonHolder0686
    {
        public static string Get(KHTGetPTypeDetailInfoByIDModel model) => model.UserCode;
        public static string Read(KHTGetPTypeDetailInfoByIDModel model) => model.UserCode;
    }
}
