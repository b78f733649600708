using Model.JsonClass;

namespace Holders
{
    public static class SentinelHolder19
    {
        public static string Get(BillBodyGetPTypeSerialObject model) => model.BillETypeOtherID;
        public static string Read(BillBodyGetPTypeSerialObject model) => model.BillETypeOtherID;
    }
}
