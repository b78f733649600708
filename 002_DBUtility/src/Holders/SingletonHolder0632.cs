using Model;

namespace Holders
{
    public static class SingletonHolder0632
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.Value41;
    }
}
