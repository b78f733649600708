using Model;

namespace Holders
{
    public static class Sentinel006
    {
        public static string Read(InsertVip model) => model.Cardid;
    }
}
