using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0706
    {
        public static string Get(BillHeadGetPTypeBySerialRootObject model) => model.Type;
    }
}
