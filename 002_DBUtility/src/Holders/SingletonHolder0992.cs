using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0992
    {
        public static string Get(GetPTypeImageRootListObject model) => model.PriceType;
    }
}
