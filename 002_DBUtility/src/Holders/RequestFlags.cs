using Model.JsonClass;

namespace Holders
{
    public static class RequestFlags
    {
        public static string Read(BTypeBrandYSArApSumTotal model) => model.BTypeFilter;
    }
}
