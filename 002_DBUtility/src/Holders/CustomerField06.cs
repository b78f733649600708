using Model;

namespace Holders
{
    public static class CustomerField06
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.Value09;
    }
}
