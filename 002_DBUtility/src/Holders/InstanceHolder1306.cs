using Model;

namespace Holders
{
    public static class InstanceHolder1306
    {
        public static string Get(Web_Query.WorkBenchUnfinishedIndex model) => model.EndDate;
    }
}
