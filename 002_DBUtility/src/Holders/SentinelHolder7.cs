using Model.JsonClass;

namespace Holders
{
    public static class SentinelHolder7
    {
        public static void Set(GetProcurementSupplierStatObject model, string value) => model.gysqc = value;
        public static void Write(GetProcurementSupplierStatObject model, string value) => model.gysqc = value;
    }
}
