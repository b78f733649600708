using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0856
    {
        public static string Read(BTypeBrandYSArApSumTotal model) => model.BType;
    }
}
