using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0482
    {
        public static string Get(BillIndexGM bill) => bill.Image3;
    }
}
