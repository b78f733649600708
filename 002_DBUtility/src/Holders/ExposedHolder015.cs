using Model;

namespace Holders
{
    public static class ExposedHolder015
    {
        public static string Get(Web_Query.WorkBenchUnfinishedIndex model) => model.posId;
    }
}
