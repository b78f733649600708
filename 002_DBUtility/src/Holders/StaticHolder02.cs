using Model.JsonClass;

namespace Holders
{
    public static class StaticHolder02
    {
        public static string Get(GetSerialBillRootObject m) => m.DateBegin;
    }
}
