using Model.JsonClass;

namespace Holders
{
    public static class Sentinel075
    {
        public static string Get(TodayDataaRootObject model) => model.Enddatetime;
    }
}
