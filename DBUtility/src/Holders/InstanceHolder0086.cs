using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0086
    {
        public static string Invoke(GetReviewRootObject model) => model.DbName;
    }
}
