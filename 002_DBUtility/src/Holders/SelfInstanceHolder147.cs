using Model;

namespace Holders
{
    public static class SelfInstanceHolder147
    {
        public static string Read(InsertVip model) => model.Sex;
    }
}
