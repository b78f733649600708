using Model;

namespace Holders
{
    public static class SingletonHolder126
    {
        public static string Read(BelratorUpdateCustomerObject m) => m.Value13;
    }
}
