using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder81
    {
        public static string Get(GetProcurementSupplierStatObject m) => m.begindate;

        public static string Read(GetProcurementSupplierStatObject m) => m.begindate;
    }
}
