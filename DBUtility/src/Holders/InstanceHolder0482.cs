using Model;

namespace Holders
{
    public static class InstanceHolder0482
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.Value49;
    }
}
