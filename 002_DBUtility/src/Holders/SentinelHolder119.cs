using Model.JsonClass;

namespace Holders
{
    public static class SentinelHolder119
    {
        public static string Get(GetProcurementSupplierStatObject model) => model.goodsFullName;
    }
}
