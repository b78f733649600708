using Model;

namespace Holders
{
    public static class SingletonHolder1274
    {
        public static string Read(BelratorUpdateCustomerObject m) => m.Value11;
    }
}
