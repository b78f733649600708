using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder069
    {
        public static string Get(GetProcurementGoodsStatObject model) => model.Where;
    }
}
