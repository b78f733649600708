using Model.JsonClass;

namespace Holders
{
    public static class ProtectedSelfHolder120
    {
        public static string Get(BillIndexPick bill) => bill.C3;
    }
}
