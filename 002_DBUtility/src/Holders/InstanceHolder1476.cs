using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1476
    {
        public static string Get(BillIndexPick bill) => bill.C4;
    }
}
