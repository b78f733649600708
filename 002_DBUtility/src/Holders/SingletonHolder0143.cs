using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0143
    {
        public static string Get(GetProcurementSupplierStatObject model) => model.goodsFullName;
        public static string Read(GetProcurementSupplierStatObject model) => model.goodsFullName;
    }
}
