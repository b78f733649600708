using Model.JsonClass;

namespace Holders
{
    public static class Elder
    {
        public static int Get(GetProcurementSupplierStatObject model) => model.yuecaigou;

        public static int Read(GetProcurementSupplierStatObject model) => model.yuecaigou;
    }
}
