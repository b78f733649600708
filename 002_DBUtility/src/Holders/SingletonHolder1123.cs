using static Model.Web_Query;

namespace Holders
{
    public static class SingletonHolder1123
    {
        public static string Get(WorkBenchUnfinishedBody m) => m.UserID;
    }
}
