using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0806
    {
        public static string Read(BTypeBrandYSArApSumTotal model) => model.BillCategory;
    }
}
