using Model;

namespace Holders
{
    public static class InstanceHolder0953
    {
        public static string Get(Web_Query.WorkBenchUnfinishedBody model) => model.TeamID;
    }
}
