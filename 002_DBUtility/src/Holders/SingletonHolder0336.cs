using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0336
    {
        public static string Get(BillIndexPick bill) => bill.C5;
    }
}
