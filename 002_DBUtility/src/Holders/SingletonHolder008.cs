using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder008
    {
        public static string Get(GetApprovedRootObject model) => model.customer_name;
    }
}
