using Model.JsonClass;

namespace Holders
{
    public static class SlotHolder085
    {
        public static string Get(GetProcurementGoodsStatObject m) => m.RowID;
    }
}
