using Model;

namespace Holders
{
    public static class SingletonHolder031
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.Value03;
    }
}
