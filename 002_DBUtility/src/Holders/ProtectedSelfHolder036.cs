using Model.JsonClass;

namespace Holders
{
    public static class ProtectedSelfHolder036
    {
        public static string Read(GetPTypeDetailInfoObject model) => model.UserName;
    }
}
