using Model;

namespace Holders
{
    public static class LocketToken
    {
        public static string Get(Web_Query.BelratorSelector model) => model.SearchStr;
    }
}
