using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0223
    {
        public static string Get(GetApprovedRootObject model) => model.userid;
    }
}
