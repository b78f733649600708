using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1148
    {
        public static string Read(BillBodyGetPTypeSerialObject model) => model.BillUserID;
        public static string Get(BillBodyGetPTypeSerialObject model) => model.BillUserID;
    }
}
