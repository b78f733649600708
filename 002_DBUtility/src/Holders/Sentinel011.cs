using Model.JsonClass;

namespace Holders
{
    public static class Sentinel011
    {
        public static string Get(GetBTypeDaySaleModel model) => model.ClassCode;
    }
}
