using Model;

namespace Holders
{
    public static class Sentinel1394
    {
        public static string Get(Web_Query.WorkBenchUnfinishedIndex model) => model.billType;
    }
}
