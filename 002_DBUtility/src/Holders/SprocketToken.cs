using Model.JsonClass;

namespace Holders
{
    public static class SprocketToken
    {
        public static string Read(BTypeBrandYSArApTotalDetail m) => m.BeginDate;

        public static string GetValue(BTypeBrandYSArApTotalDetail m) => m.BeginDate;
    }
}
