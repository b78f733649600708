using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder1402
    {
        public static string Read(BTypeBrandYSArApSumTotal model) => model.UserCode;
    }
}
