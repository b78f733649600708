using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder092
    {
        public static string Get(BillBodyGetPTypeSerialObject model) => model.BillETypeOtherID4;
        public static string Read(BillBodyGetPTypeSerialObject model) => model.BillETypeOtherID4;
    }
}
