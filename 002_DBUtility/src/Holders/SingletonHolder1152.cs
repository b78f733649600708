using Model;

namespace Holders
{
    public static class SingletonHolder1152
    {
        public static string Read(BelratorUpdateCustomerObject m) => m.Value63;
    }
}
