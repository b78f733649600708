using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1422
    {
        public static string GetValue(GetPTypeStockQtyObject m) => m.lib;

        public static string Invoke(GetPTypeStockQtyObject m) => m.lib;

        public static string GetTechNum(GetPTypeStockQtyObject m) => m.lib;
    }
}
