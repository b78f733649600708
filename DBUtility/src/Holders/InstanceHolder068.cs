using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder068
    {
        public static string GetDbName(GetPTypeStockQtyObject model) => model.DBname;

        public static string GetValue(GetPTypeStockQtyObject model) => model.DBname;

        public static string Invoke(GetPTypeStockQtyObject model) => model.DBname;
    }
}
