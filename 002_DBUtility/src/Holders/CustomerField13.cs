using Model;

namespace Holders
{
    public static class CustomerField13
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.Value25;
    }
}
