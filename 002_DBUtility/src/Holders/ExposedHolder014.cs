using Model.JsonClass;

namespace Holders
{
    public static class ExposedHolder014
    {
        public static string Get(BillBodyGetPTypeSerialObject model) => model.BillBTypeID;

        public static string Read(BillBodyGetPTypeSerialObject model) => model.BillBTypeID;
    }
}
