using Model;

namespace Holders
{
    public static class Kestrel
    {
        public static string Read(InsertVip model) => model.ID;
    }
}
