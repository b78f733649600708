using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder53
    {
        public static string Get(GetSerialBillRootObject m) => m.DateEnd;
    }
}
