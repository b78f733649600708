using Model.JsonClass;

namespace Holders
{
    public static class SelfHolder040
    {
        public static string Get(GetProcurementGoodsStatObject model) => model.Where;
    }
}
