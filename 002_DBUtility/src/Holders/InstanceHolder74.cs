using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder74
    {
        public static void Invoke(GetPTypeStockQtyObject model, string value) => model.lib = value;
        public static void Apply(GetPTypeStockQtyObject model, string value) => model.lib = value;
    }
}
