using Model;

namespace Holders
{
    public static class Sentinel1222
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.Value65;
    }
}
