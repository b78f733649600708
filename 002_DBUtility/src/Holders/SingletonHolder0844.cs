using Model;

namespace Holders
{
    public static class SingletonHolder0844
    {
        public static string Read(InsertVip model) => model.Birthday;
    }
}
