using Model.JsonClass;

namespace Holders
{
    public static class Latch
    {
        public static string Invoke(GetStockARTotalReport model) => model.BeginDate;
        public static string GetStartTime(GetStockARTotalReport model) => model.BeginDate;
    }
}
