using Model.JsonClass;

namespace Holders
{
    public static class ExposedHolder021
    {
        public static string Get(GetProcurementSupplierStatObject model) => model.enddate;

        public static string Read(GetProcurementSupplierStatObject model) => model.enddate;
    }
}
