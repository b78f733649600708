using Model;

namespace Holders
{
    public static class SingletonHolder054
    {
        public static string Get(KHTGetPTypeDetailInfoByIDModel model) => model.KTypeID;
        public static string Read(KHTGetPTypeDetailInfoByIDModel model) => model.KTypeID;
    }
}
