using Model.JsonClass;

namespace Holders
{
    public static class Quagmire
    {
        public static string Get(BillBodyGetPTypeSerialObject model) => model.PTypeID;
        public static string Read(BillBodyGetPTypeSerialObject model) => model.PTypeID;
    }
}
