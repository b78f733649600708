using static Model.Web_Query;

namespace Holders
{
    public static class StaticHolder55
    {
        public static string Get(WorkBenchUnfinishedIndex m) => m.madeBy;
    }
}
