using Model.JsonClass;

namespace Holders
{
    public static class Holder018
    {
        public static string Get(BillHeadGetPTypeBySerialRootObject model) => model.TypeId;
    }
}
