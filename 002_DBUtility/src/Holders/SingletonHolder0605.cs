using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0605
    {
        public static string Get(GetBaiduSignTripBySignType model) => model.SignType;
    }
}
