using Model;

namespace Holders
{
    public static class InstanceHolder0633
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.Value23;
    }
}
