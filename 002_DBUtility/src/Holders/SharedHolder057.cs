using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder057
    {
        public static string Get(GetProcurementSupplierStatObject model) => model.goodsID;
        public static string Read(GetProcurementSupplierStatObject model) => model.goodsID;
    }
}
