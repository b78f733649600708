using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0905
    {
        public static string Get(GetBaiduSignTripBySignType model) => model.UserID;
    }
}
