using Model;

namespace Holders
{
    public static class SharedHolder93
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.Value29;
    }
}
