using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0817
    {
        public static string Read(GetPTypeStockCargoQtyObject model) => model.CustomerID;
    }
}
