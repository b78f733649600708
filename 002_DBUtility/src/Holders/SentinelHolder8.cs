using Model.JsonClass;

namespace Holders
{
    public static class SentinelHolder8
    {
        public static string Get(GetBTypeDaySaleModel model) => model.DateRange;
    }
}
