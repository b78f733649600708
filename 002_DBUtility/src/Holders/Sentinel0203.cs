using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0203
    {
        public static string Invoke(GetStockHasQtyCargoList model) => model.WareHouseId;
    }
}
