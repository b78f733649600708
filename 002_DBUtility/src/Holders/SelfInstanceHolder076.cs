using Model.JsonClass;

namespace Holders
{
    public static class SelfInstanceHolder076
    {
        public static string Get(GetGoodsNumberRootObject back) => back.PUnit_code;
    }
}
