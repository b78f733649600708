using Model;

namespace Holders
{
    public static class SingletonHolder0154
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.Value15;
    }
}
