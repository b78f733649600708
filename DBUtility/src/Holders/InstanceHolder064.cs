using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder064
    {
        public static string Get(BillBodyGetPTypeSerialObject model) => model.BillETypeOtherID3;

        public static string Read(BillBodyGetPTypeSerialObject model) => model.BillETypeOtherID3;
    }
}
