using Model;

namespace Holders
{
    public static class ExposedHolder064
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.Value67;
    }
}
