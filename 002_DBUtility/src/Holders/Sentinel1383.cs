using Model.JsonClass;

namespace Holders
{
    public static class Sentinel1383
    {
        public static string Get(GetProcurementSupplierStatObject model) => model.useID;
        public static string Read(GetProcurementSupplierStatObject model) => model.useID;
    }
}
