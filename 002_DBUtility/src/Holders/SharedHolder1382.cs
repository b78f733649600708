using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder1382
    {
        public static string GetInTime(GetPTypeStockQtyObject model) => model.InTime;
    }
}
