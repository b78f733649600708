using Model;

namespace Holders
{
    public static class SingletonHolder0172
    {
        public static string Read(InsertVip model) => model.TelNo;
    }
}
