using Model;

namespace Holders
{
    public static class Narrows
    {
        public static string Read(InsertVip model) => model.Address;
    }
}
