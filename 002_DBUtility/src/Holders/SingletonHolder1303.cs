using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1303
    {
        public static string Invoke(GetUserSignDataUserListObject m) => m.TerminalID;
    }
}
