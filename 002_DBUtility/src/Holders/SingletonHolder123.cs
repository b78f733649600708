using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder123
    {
        public static string Get(TodayDataaRootObject m) => m.Startdatetime;
    }
}
