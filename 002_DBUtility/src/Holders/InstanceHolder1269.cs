using Model;

namespace Holders
{
    public static class InstanceHolder1269
    {
        public static string Get(Web_Query.WorkBenchUnfinishedBody model) => model.BTypeID;
    }
}
