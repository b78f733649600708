using Model;

namespace Holders
{
    public static class ExposedHolder058
    {
        public static string Get(Web_Query.WorkBenchUnfinishedIndex model) => model.chk3;
    }
}
