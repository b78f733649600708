using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0913
    {
        public static string Get(GetApprovedRootObject model) => model.Bustype;
    }
}
