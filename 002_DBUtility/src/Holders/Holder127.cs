using Model.JsonClass;

namespace Holders
{
    public static class Holder127
    {
        public static string Get(BillIndexGM model) => model.Image2;
    }
}
