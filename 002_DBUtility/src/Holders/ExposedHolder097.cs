using Model.JsonClass;

namespace Holders
{
    public static class ExposedHolder097
    {
        public static string GetValue(GetPTypeStockQtyObject model) => model.PTypeID;
    }
}
