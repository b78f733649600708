using Model.JsonClass;

namespace Holders
{
    public static class ModelSerializer4
    {
        public static string Invoke(GetStockARTotalReport model) => model.EndDate;
        public static string Convert(GetStockARTotalReport model) => model.EndDate;
        public static string GetEndTime(GetStockARTotalReport model) => model.EndDate;
    }
}
