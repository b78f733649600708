using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0073
    {
        public static string GetValue(BTypeBrandYSArApTotalDetail model) => model.SupplierName;
        public static string Read(BTypeBrandYSArApTotalDetail model) => model.SupplierName;
    }
}
