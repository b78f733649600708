using Model.JsonClass;

namespace Holders
{
    public static class ExposedHolder139
    {
        public static void Set(GetProcurementSupplierStatObject model, string value) => model.goodsid = value;

        public static void Write(GetProcurementSupplierStatObject model, string value) => model.goodsid = value;
    }
}
