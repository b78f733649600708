using Model.JsonClass;

namespace Holders
{
    public static class ProtectedSelfHolder121
    {
        public static string Get(BillHeadGetPTypeBySerialRootObject model) => model.SerialNo;
    }
}
