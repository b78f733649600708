using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0417
    {
        public static string Read(GetPTypeDetailInfoObject model) => model.PTypeID;
    }
}
