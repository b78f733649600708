using Model;

namespace Holders
{
    public static class InstanceHolder61
    {
        public static int Get(Web_Query.BelratorSelector model) => model.PageSize;
    }
}
