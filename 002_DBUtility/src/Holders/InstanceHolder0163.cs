using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0163
    {
        public static string GetStoreId(GetPTypeStockQtyObject model) => model.KTypeID;

        public static string GetValue(GetPTypeStockQtyObject model) => model.KTypeID;

        public static string Invoke(GetPTypeStockQtyObject model) => model.KTypeID;
    }
}
