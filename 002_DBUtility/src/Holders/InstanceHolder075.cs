using Model;

namespace Holders
{
    public static class InstanceHolder075
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.Value17;
    }
}
