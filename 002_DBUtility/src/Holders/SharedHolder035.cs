using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder035
    {
        public static string Get(BillIndexGM bill) => bill.SourceBillNo;
    }
}
