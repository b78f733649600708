using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder144
    {
        public static string Read(GetPTypeInfoListObject m) => m.LoginID;
    }
}
