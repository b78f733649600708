using Model;

namespace Holders
{
    public static class InstanceHolder1458
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.Gps;
    }
}
