using Model.JsonClass;

namespace Holders
{
    public static class StaticHolder13
    {
        public static string Get(GetProcurementGoodsStatObject m) => m.gysqc;
    }
}
