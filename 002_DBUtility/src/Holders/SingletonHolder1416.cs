using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1416
    {
        public static string Get(GetProcurementGoodsStatObject m) => m.goodsFullName;
    }
}
