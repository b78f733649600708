using Model.JsonClass;

namespace Holders
{
    public static class ProcurementQuantityField
    {
        public static string Get(GetProcurementGoodsStatObject model) => model.YearTaDate;
    }
}
