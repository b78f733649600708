using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder51
    {
        public static void Set(GetProcurementGoodsStatObject m, string value) => m.goodsid = value;
    }
}
