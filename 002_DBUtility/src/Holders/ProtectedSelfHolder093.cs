using Model.JsonClass;

namespace Holders
{
    public static class ProtectedSelfHolder093
    {
        public static string Get(GetPTypeImageRootListObject model) => model.PID;
    }
}
