using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1357
    {
        public static string Get(BillBodyGetPTypeSerialObject m) => m.BillETypeOtherID5;

        public static string Read(BillBodyGetPTypeSerialObject m) => m.BillETypeOtherID5;
    }
}
