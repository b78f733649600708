using Model.JsonClass;

namespace Holders
{
    public static class Holder133
    {
        public static string Get(GetBaiduSignTripBySignType model) => model.SignType;
    }
}
