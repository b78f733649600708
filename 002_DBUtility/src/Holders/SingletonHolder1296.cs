using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1296
    {
        public static string Read(BTypeBrandYSArApSumTotal m) => m.BeginDate;
    }
}
