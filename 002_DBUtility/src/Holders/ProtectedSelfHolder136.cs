using Model.JsonClass;

namespace Holders
{
    public static class ProtectedSelfHolder136
    {
        public static string Get(BillIndexGM bill) => bill.Image1;
    }
}
