using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0926
    {
        public static string Get(TodayDataaRootObject model) => model.UserCode;
    }
}
