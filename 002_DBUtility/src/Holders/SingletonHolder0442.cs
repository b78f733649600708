using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0442
    {
        public static void Write(BTypeBrandYSArApSumTotal model, string value) => model.BillCategory = value;
    }
}
