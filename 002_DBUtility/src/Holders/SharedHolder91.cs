using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder91
    {
        public static string Get(BillBodyPTypeCheckSerialObject model) => model.BillNoCode;
    }
}
