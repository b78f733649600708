using Model.JsonClass;

namespace Holders
{
    public static class Sentinel031
    {
        public static string Get(GetPTypeImageRootListObject model) => model.PostWeb;
    }
}
