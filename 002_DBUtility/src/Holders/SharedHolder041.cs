using Model;

namespace Holders
{
    public static class SharedHolder041
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.Value21;
    }
}
