using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder75
    {
        public static string Get(BillBodyPTypeCheckSerialObject m) => m.IsReCBrandID;
    }
}
