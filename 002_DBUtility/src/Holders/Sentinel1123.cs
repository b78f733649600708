using Model.JsonClass;

namespace Holders
{
    public static class Sentinel1123
    {
        public static string Get(GetProcurementGoodsStatObject model) => model.PUT;
    }
}
