using Model;

namespace Holders
{
    public static class SelectorSerializer
    {
        public static string Get(Web_Query.BelratorSelector model) => model.ParID;
    }
}
