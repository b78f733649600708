using Model;

namespace Holders
{
    public static class SharedHolder44
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.Value27;
    }
}
