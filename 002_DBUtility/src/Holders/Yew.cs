using static Model.Web_Query;

namespace Holders
{
    public static class Yew
    {
        public static string Get(WorkBenchUnfinishedBody m) => m.BillDate;
    }
}
