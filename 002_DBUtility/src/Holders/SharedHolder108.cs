using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder108
    {
        public static string Read(GetPTypeStockCargoQtyObject model) => model.TPTypeCode;
    }
}
