using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder142
    {
        public static string Get(GetProcurementSupplierStatObject model) => model.goodsid;
        public static string Read(GetProcurementSupplierStatObject model) => model.goodsid;
    }
}
