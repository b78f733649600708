using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0616
    {
        public static string GetValue(BTypeBrandYSArApTotalDetail model) => model.EndDate;
        public static string Read(BTypeBrandYSArApTotalDetail model) => model.EndDate;
    }
}
