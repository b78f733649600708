using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0212
    {
        public static string Read(GetPTypeStockCargoQtyObject model) => model.TPTypeCode;
    }
}
