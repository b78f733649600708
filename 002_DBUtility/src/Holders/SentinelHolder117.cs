using Model;

namespace Holders
{
    public static class SentinelHolder117
    {
        public static int Get(Web_Query.BelratorSelector model) => model.PageIndex;
    }
}
