using Model;

namespace Holders
{
    public static class SingletonHolder1295
    {
        public static string Read(InsertVip m) => m.Consumer;
    }
}
