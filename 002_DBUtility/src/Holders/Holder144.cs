using Model.JsonClass;

namespace Holders
{
    public static class Holder144
    {
        public static string Get(BillIndexGM model) => model.Image4;
    }
}
