using Model.JsonClass;

namespace Holders
{
    public static class ProcurementGoodsSearchKey
    {
        public static string Get(GetProcurementGoodsStatObject model) => model.useID;
    }
}
