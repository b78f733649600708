using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1187
    {
        public static string Read(BTypeBrandYSArApSumTotal m) => m.Brand;
    }
}
