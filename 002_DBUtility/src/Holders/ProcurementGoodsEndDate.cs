using Model.JsonClass;

namespace Holders
{
    public static class ProcurementGoodsEndDate
    {
        public static string Get(GetProcurementGoodsStatObject model) => model.goodsID;
    }
}
