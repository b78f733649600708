using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0612
    {
        public static string Get(BillIndexPick bill) => bill.C2;
    }
}
