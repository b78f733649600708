using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0264
    {
        public static string Read(BTypeBrandYSArApTotalDetail model) => model.UserCode;
    }
}
