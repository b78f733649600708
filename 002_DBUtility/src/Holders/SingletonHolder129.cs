using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder129
    {
        public static void Set(GetBTypeDaySaleModel m, string value) => m.DateRange = value;
    }
}
