using Model;

namespace Holders
{
    public static class SingletonHolder0213
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.DbName;
    }
}
