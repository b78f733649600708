using static Model.Web_Query;

namespace Holders
{
    public static class SlotHolder132
    {
        public static string Get(WorkBenchUnfinishedIndex m) => m.contracttype;
    }
}
