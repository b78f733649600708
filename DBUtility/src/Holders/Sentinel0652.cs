using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0652
    {
        public static string Read(BTypeBrandYSArApSumTotal model) => model.EndDate;
    }
}
