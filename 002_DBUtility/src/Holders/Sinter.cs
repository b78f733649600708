using Model.JsonClass;

namespace Holders
{
    public static class Sinter
    {
        public static string Get(GetBaiduSignTripBySignType m) => m.SignType;
    }
}
