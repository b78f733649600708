using Model;

namespace Holders
{
    public static class InstanceHolder1403
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.UserId;
    }
}
