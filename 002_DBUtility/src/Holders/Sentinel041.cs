using Model;

namespace Holders
{
    public static class Sentinel041
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.Value39;
    }
}
