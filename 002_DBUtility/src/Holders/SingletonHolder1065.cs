using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1065
    {
        public static string Get(GetSignDetailBySignID m) => m.Sign02;
    }
}
