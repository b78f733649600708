using Model;

namespace Holders
{
    public static class SingletonHolder66
    {
        public static string Read(InsertVip m) => m.Cardid;
    }
}
