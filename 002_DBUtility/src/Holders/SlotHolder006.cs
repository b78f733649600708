using Model.JsonClass;

namespace Holders
{
    public static class SlotHolder006
    {
        public static string Invoke(GetStockHasQtyCargoList m) => m.WareHouseId;
    }
}
