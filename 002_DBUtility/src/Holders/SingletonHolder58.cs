using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder58
    {
        public static string Get(BillBodyPTypeCheckSerialObject m) => m.Unitary;
    }
}
