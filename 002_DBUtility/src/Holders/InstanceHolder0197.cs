using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0197
    {
        public static string Invoke(GetStockHasQtyCargoList model) => model.BarcodeId;
    }
}
