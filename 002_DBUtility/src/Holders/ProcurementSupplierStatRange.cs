using Model.JsonClass;

namespace Holders
{
    public static class ProcurementSupplierStatRange
    {
        public static string Get(GetProcurementSupplierStatObject model) => model.gysqc;
        public static string Read(GetProcurementSupplierStatObject model) => model.gysqc;
    }
}
