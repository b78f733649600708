using Model.JsonClass;

namespace Holders
{
    public static class Sentinel017
    {
        public static string Get(GetGoodsNumberRootObject back) => back.departdr;
    }
}
