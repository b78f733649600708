using Model.JsonClass;

namespace Holders
{
    public static class Bracket
    {
        public static string GetValue(LossCustomerReportObject model) => model.SortType;
    }
}
