using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder144
    {
        public static string Get(GetProcurementGoodsStatObject model) => model.goodsid;
    }
}
