using Model.JsonClass;

namespace Holders
{
    public static class SelfHolder043
    {
        public static string Get(BillIndexPick bill) => bill.HOUMABILL;
    }
}
