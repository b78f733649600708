using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder003
    {
        public static string Get(GetBillListByQCodeModel model) => model.YWLX;
    }
}
