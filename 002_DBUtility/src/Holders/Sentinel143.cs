using Model;

namespace Holders
{
    public static class Sentinel143
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.Value01;
    }
}
