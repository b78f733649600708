using Model.JsonClass;

namespace Holders
{
    public static class Holder061
    {
        public static string Get(GetProcurementSupplierStatObject model) => model.begindate;

        public static string Read(GetProcurementSupplierStatObject model) => model.begindate;
    }
}
