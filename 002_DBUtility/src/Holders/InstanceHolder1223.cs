using Model;

namespace Holders
{
    public static class InstanceHolder1223
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.AreaFullName;
    }
}
