using Model.JsonClass;

namespace Holders
{
    public static class ProcurementSupplierStatEndDate
    {
        public static string Get(GetProcurementSupplierStatObject model) => model.PUT;
        public static string Read(GetProcurementSupplierStatObject model) => model.PUT;
    }
}
