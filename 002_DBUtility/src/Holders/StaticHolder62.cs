using Model.JsonClass;

namespace Holders
{
    public static class StaticHolder62
    {
        public static string Get(GetBillListByQCodeModel model) => model.KPLX;
    }
}
